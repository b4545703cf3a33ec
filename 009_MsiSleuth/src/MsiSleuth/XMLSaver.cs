/*
 * A BackgroundWorker that exports the sleuth's table tree to an indented UTF-8 XML file. It makes
 * two passes over the same root nodes: first a ViewList that mirrors the node hierarchy and counts
 * the nodes, then one element per node holding the public properties of the object PopulateInfo
 * returns for it. The count from the first pass is the denominator for progress, so the list pass
 * must run before the content pass.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;

namespace MsiSleuth
{
    class XmlSaver : BackgroundWorker
    {
        private MsiSleuth sleuth;
        private string Filename;

        private int NodeCount;
        private int AtNode;

        /// <summary>
        /// Progress reporting is switched on here because ReportProgress throws
        /// InvalidOperationException when it is off.
        /// </summary>
        public XmlSaver(MsiSleuth sleuth, String filename) : base()
        {
            this.WorkerReportsProgress = true;
            this.DoWork += new DoWorkEventHandler(this.XmlSaver_DoWork);

            this.NodeCount = 0;
            this.AtNode = 0;

            this.sleuth = sleuth;
            this.Filename = filename;
        }

        /// <summary>
        /// Any exception from the save propagates to the worker, while the finally block still
        /// reports 100 so progress listeners see completion.
        /// </summary>
        void XmlSaver_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.SaveXmlFile(this.Filename);
            }
            finally
            {
                this.ReportProgress(100);
            }
        }

        private void SaveXmlFile(String fileName)
        {
            XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8);
            try
            {
                writer.Formatting = Formatting.Indented;

                // <?xml version="1.0" encoding="UTF-8" standalone="yes"?>
                writer.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"");

                // <MsiSleuth>
                writer.WriteStartElement("MsiSleuth");
                // The root element records the assembly version of the code that wrote the file.
                writer.WriteAttributeString("version", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());

                // <ViewList>
                writer.WriteStartElement("ViewList");
                // The same root nodes are walked twice, once in each pass below.
                foreach (TreeNode rootNode in sleuth.TableList.Nodes)
                {
                    this.WriteNodeList(rootNode, writer);
                }
                // </ViewList>
                writer.WriteEndElement();

                foreach (TreeNode rootNode in sleuth.TableList.Nodes)
                {
                    this.WriteNode(rootNode, writer);
                }

                // </MsiSleuth>
                writer.WriteEndElement();
            }
            finally
            {
                writer.Close();
            }
        }

        // <Node>
        //   <ChildNode />
        // </Node>
        private void WriteNodeList(TreeNode node, XmlTextWriter writer)
        {
            // <Node>
            String nodeName = node.Text.TrimStart(new char[] { (char)5 });
            // The node text, after leading characters with code 5 are trimmed, becomes the element
            // name.
            writer.WriteStartElement(nodeName);

            // Counts every node in the tree, including nested ones; this total is the denominator
            // for progress.
            ++this.NodeCount;

            // ...children...
            foreach (TreeNode child in node.Nodes)
            {
                this.WriteNodeList(child, writer);
            }

            // </Node>
            writer.WriteEndElement();
        }

        // <Node class="TypeName">
        //   <Property category="ResultSetColumns" value={Property value} />
        // </Node>
        private void WriteNode(TreeNode node, XmlWriter writer)
        {
            // <Node>
            String nodeName = node.Text.TrimStart(new char[] { (char)5 });
            writer.WriteStartElement(nodeName);
            // Example: with NodeCount 8, the third written node reports 37, because 3 × 100 / 8 =
            // 37.5 is truncated; nodes whose info object stops recursion are never counted in
            // AtNode, so the final 100 comes from the finally block.
            this.ReportProgress(this.NodeCount > 0 ? (int)((double)++this.AtNode * 100.0 / (double)this.NodeCount) : 0);

            this.WriteNodeContent(node, writer);

            // </Node>
            writer.WriteEndElement();
        }

        private void WriteNodeContent(TreeNode node, XmlWriter writer)
        {
            // Populate the grid...
            Object info = sleuth.PopulateInfo(node);
            // Only nodes with no info object recurse into their children; a node that has info
            // writes its properties and skips its subtree.
            if (info == null)
            {
                // No information available for this node - Do children... then finish up
                foreach (TreeNode child in node.Nodes)
                {
                    this.WriteNode(child, writer);
                }
                return;
            }

            // A non-disposable object gives a null here, which the using statement accepts without
            // disposing anything.
            using (info as IDisposable)
            {
                Type infoType = info.GetType();
                writer.WriteAttributeString("class", infoType.Name);

                // Write properties...
                foreach (PropertyInfo property in infoType.GetProperties())
                {
                    // <Property category="Category" value="xxx" />
                    WriteNodeContentProperty(info, property, writer);
                }
            }
        }

        private void WriteNodeContentProperty(Object target, PropertyInfo property, XmlWriter writer)
        {
            // Get the property value
            Object value;
            try
            {
                // A getter that throws is wrapped in TargetInvocationException, and that property
                // is left out of the file.
                value = property.GetValue(target, null);
            }
            catch (TargetInvocationException)
            {
                return;
            }
            if (value == null)
            {
                return;
            }

            // <Property>
            writer.WriteStartElement(property.Name);

            object[] cats = property.GetCustomAttributes(typeof(CategoryAttribute), true);
            if (cats.Length > 0)
            {
                // category="Category"
                writer.WriteAttributeString("category", ((CategoryAttribute)cats[0]).Category);
            }

            if (value is Array)
            {
                // length="" value="xxx"
                this.WriteNodeArray(value as Array, writer);
            }
            else
            {
                // value="xxx"
                writer.WriteAttributeString("value", value.ToString());
            }

            // </Property>
            writer.WriteEndElement();
        }

        private void WriteNodeArray(Array items, XmlWriter writer)
        {
            // GetLength(0) is the first dimension only, while foreach visits every element, so the
            // two differ for multi-dimensional arrays.
            writer.WriteAttributeString("length", items.GetLength(0).ToString());

            // Iterate over items...
            foreach (Object item in items)
            {
                // <item value="xxx" />
                writer.WriteStartElement("item");
                writer.WriteAttributeString("value", Convert.ToString(item));
                writer.WriteEndElement();
            }
        }
    }
}

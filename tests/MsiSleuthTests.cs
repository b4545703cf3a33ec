/*
 * Drives the MSI Sleuth main form end to end. It builds real MSI databases with msibuild,
 * registers some of them under the machine Uninstall key, and calls the form's private handlers
 * through reflection. WithDialogs answers the dialogs those handlers open modally: its timer runs
 * inside each dialog's own message loop and hands every new form to the next handler in order.
 * Tests that write to the Uninstall or Installer policy keys remove their values in finally
 * blocks. Tree nodes are reached by fixed index: package, features, components, tables, streams.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MinoNex.Tools;
using MsiSleuth;
using Xunit;
using R = MsiSleuth.Properties.Resources;
using Sleuth = MsiSleuth.MsiSleuth;

namespace MinoNex.Tests
{
	public class MsiSleuthTests
	{
		/// <summary>
		/// The trailing backslash lets a product code be appended directly to form that product's
		/// key path.
		/// </summary>
		const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
		/// <summary>
		/// Relative path used under both LocalMachine and CurrentUser; the policy tests read and
		/// clean values here.
		/// </summary>
		const string Policies = @"Software\Policies\Microsoft\Windows\Installer";
		/// <summary>
		/// Component code given to the single Core component of every package that Package builds,
		/// and checked again after an XML round trip.
		/// </summary>
		const string Component = "{A1B2C3D4-E5F6-4711-8899-AABBCCDDEEFF}";

		// A package with one feature, one component, a stream; registered as installed when publisher is given.
		static string Package(string productCode, string name, string publisher = null)
		{
			// Four IDT tables: Property holds ProductCode and ProductName, Feature has one row
			// Main, Component one row Core in TARGETDIR, and FeatureComponents links Main to Core,
			// so the feature's component count is 1.
			string path = MsiTestData.CreateDatabase(Path.Combine(MsiTestData.NewFolder(), "p.msi"),
				"Property\tValue\ns72\tl0\nProperty\tProperty\nProductCode\t" + productCode + "\nProductName\t" + name + "\n",
				"Feature\tFeature_Parent\tTitle\tDescription\tDisplay\tLevel\tDirectory_\tAttributes\ns38\tS38\tL64\tL255\tI2\ti2\tS72\ti2\nFeature\tFeature\nMain\t\tMain\t\t1\t1\t\t0\n",
				"Component\tComponentId\tDirectory_\tAttributes\tCondition\tKeyPath\ns72\tS38\ts72\ti2\tS255\tS72\nComponent\tComponent\nCore\t" + Component + "\tTARGETDIR\t0\t\t\n",
				"Feature_\tComponent_\ns38\ts72\nFeatureComponents\tFeature_\tComponent_\nMain\tCore\n");
			// Five bytes, which is why the first test expects a stream Size of 5.
			File.WriteAllText(path + ".txt", "hello");
			// msibuild -a adds the text file as a stream named Blob.Data, so the database must
			// already exist.
			MsiTestData.Run("msibuild", "\"" + path + "\" -a Blob.Data \"" + path + ".txt\"");
			if (publisher != null)
			{
				// CreateSubKey also opens an existing key, so a repeated product code overwrites
				// its values; tests that pass a publisher delete the key in finally.
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Uninstall + productCode))
				{
					key.SetValue("DisplayName", name);
					key.SetValue("Publisher", publisher);
					// The installed-product tests expect the form's title to show this path after
					// choosing the product.
					key.SetValue("LocalPackage", path);
				}
			}
			return path;
		}

		/// <summary>
		/// Invokes a non-public instance method by name; NonPublic also reaches protected members
		/// inherited from base classes, such as a control's OnPreviewKeyDown. Unwrapping
		/// TargetInvocationException lets the test see the handler's own exception.
		/// </summary>
		static object Call(object target, string method, params object[] args)
		{
			try
			{
				return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// The cast throws if the field holds another type than T.
		/// </summary>
		static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		// Runs action; each form it opens on this thread goes in turn to the next handler, from a timer inside that
		// form's loop. A form that its handler fails on, or that no handler is left for, is closed; after 30 seconds
		// every form still open is closed, so a test fails instead of waiting for ever.
		static void WithDialogs(Action action, params Action<Form>[] handlers)
		{
			// Forms open before the call start out as seen, so only dialogs the action opens are
			// handled, and the timeout never closes them.
			HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>()), seen = new HashSet<Form>(before);
			List<string> errors = new List<string>();
			DateTime deadline = DateTime.Now.AddSeconds(30);
			int next = 0;
			// A Windows Forms timer ticks on this thread even while a modal dialog's loop runs
			// inside action, which is what lets handlers run while ShowDialog blocks.
			using (Timer timer = new Timer())
			{
				timer.Interval = 200;
				timer.Tick += delegate
				{
					// Forms owned by another thread are skipped, since touching them from here
					// would need Invoke.
					List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired).ToList();
					if (DateTime.Now > deadline)
					{
						errors.Add("timed out");
						// Reversing the open order closes the newest first, so a dialog goes
						// before the one that opened it.
						open.Where(f => !before.Contains(f)).Reverse().ToList().ForEach(f => f.Close());
						return;
					}
					// The latest-opened unseen form is taken, so a dialog shown on top of another
					// is handled first; each form is handled at most once.
					Form form = open.LastOrDefault(f => !seen.Contains(f));
					if (form == null)
						return;
					seen.Add(form);
					try
					{
						// When more forms appear than there are handlers, the index is out of
						// range; the catch records this and closes the form.
						handlers[next](form);
						// next only advances when a handler succeeds, so the final assertion also
						// fails if a handler threw.
						next++;
					}
					catch (Exception e)
					{
						errors.Add(form.Text + ": " + e.Message);
						form.Close();
					}
				};
				timer.Start();
				// Runs synchronously; if action shows a modal dialog, ticks happen inside it, and
				// action returns once the dialog closes. Disposing the timer afterwards stops
				// ticks from reaching later tests.
				action();
			}
			// Example: with two handlers and two dialogs both handled, next is 2 and the test
			// passes; if the second dialog never appears, next stays 1 and the test fails.
			Assert.True(handlers.Length == next && errors.Count == 0, string.Join("; ", errors));
		}

		/// <summary>
		/// Depth-first, each parent before its children; the starting control itself is left out.
		/// </summary>
		static IEnumerable<Control> All(Control control)
		{
			return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		// Types the file name into the file dialog and presses its accept button.
		static void ChooseFile(Form dialog, string path)
		{
			// The first editable combo box found depth-first is taken as the dialog's file name
			// field.
			All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
			// Matching on either caption lets one helper serve both open and save dialogs.
			Button accept = All(dialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save");
			// BeginInvoke defers the click until the tick returns, so the dialog closes from its
			// own loop rather than inside the handler.
			dialog.BeginInvoke(new Action(accept.PerformClick));
		}

		/// <summary>
		/// Only the top level of the collection, in display order.
		/// </summary>
		static IEnumerable<string> Texts(TreeNodeCollection nodes)
		{
			return nodes.Cast<TreeNode>().Select(n => n.Text);
		}

		/// <summary>
		/// Minimal descriptor context that carries just the instance a type editor looks at;
		/// services, container and descriptor are all null, and changes are always allowed.
		/// </summary>
		class Context : ITypeDescriptorContext
		{
			public object Instance { get; set; }
			public IContainer Container { get { return null; } }
			public PropertyDescriptor PropertyDescriptor { get { return null; } }
			public void OnComponentChanged() { }
			public bool OnComponentChanging() { return true; }
			public object GetService(Type serviceType) { return null; }
		}

		[Fact]
		public void DroppedPackageShowsTreeInfoAndRowsThenCloses()
		{
			// No publisher, so the package is not registered and is opened only by its path.
			string path = Package("{5E1E0771-0000-4000-8000-000000000001}", "Sleuth Demo");
			using (Sleuth sleuth = new Sleuth())
			{
				// The drop data holds the path as a one-element FileDrop array, and Copy is the
				// only effect allowed.
				DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
				// DragEnter must accept the drop by setting Copy before DragDrop is called, as in
				// a real drag.
				Call(sleuth, "TableList_DragEnter", sleuth.TableList, drop);
				Assert.Equal(DragDropEffects.Copy, drop.Effect);
				Call(sleuth, "TableList_DragDrop", sleuth.TableList, drop);

				TreeNodeCollection nodes = sleuth.TableList.Nodes;
				// This fixed order is what lets later lines use index 1 for features, 2 for
				// components, 3 for tables and 4 for streams.
				Assert.Equal(new[] { R.NodePackage, R.NodeFeatures, R.NodeComponents, R.NodeTables, R.NodeStreams }, Texts(nodes));
				// Tables are sorted by name, which puts Feature at index 1 for the table check
				// below.
				Assert.Equal(new[] { "Component", "Feature", "FeatureComponents", "Property" }, Texts(nodes[3].Nodes));
				Assert.Equal("MSI Sleuth - Sleuth Demo (" + path + ")", sleuth.Text);
				using (MsiPackageInfo package = (MsiPackageInfo)sleuth.PopulateInfo(nodes[0]))
					Assert.Equal(path, package.LocalPackage);
				Assert.Equal(1, ((MsiFeatureInfo)sleuth.PopulateInfo(nodes[1].Nodes[0])).ComponentCount);
				// The stream node is found by name, since other streams can sit beside Blob.Data.
				using (MsiStreamInfo stream = (MsiStreamInfo)sleuth.PopulateInfo(nodes[4].Nodes.Cast<TreeNode>().First(n => n.Text == "Blob.Data")))
					Assert.Equal(5, stream.Size);

				PropertyGrid grid = Field<PropertyGrid>(sleuth, "TablePropertyGrid");
				// AfterSelect puts the node's info into the property grid, so the grid is read
				// after each selection.
				Call(sleuth, "TableList_AfterSelect", null, new TreeViewEventArgs(nodes[2].Nodes[0]));
				Assert.Equal(Component, ((MsiComponentInfo)grid.SelectedObject).ComponentCode);
				Call(sleuth, "TableList_AfterSelect", null, new TreeViewEventArgs(nodes[3].Nodes[1]));
				MsiTableInfo table = (MsiTableInfo)grid.SelectedObject;
				Assert.Equal(1, table.Rows);
				object first = null;
				// EditValue shows the table's rows in a modal dialog; the handler reads the first
				// cell, which is the Feature key Main, and then closes the dialog.
				WithDialogs(() => new TableViewer().EditValue(new Context { Instance = table }, null, table.Rows),
					f => { first = f.Controls.OfType<DataGridView>().Single().Rows[0].Cells[0].Value; f.Close(); });
				Assert.Equal("Main", first);

				// Once shown, the tree moves a cleared selection to a sibling under Mono.
				sleuth.Show();
				sleuth.TableList.SelectedNode = nodes[0];
				// Closing clears the tree and resets the title to the bare application name.
				Call(sleuth, "closePackageToolStripMenuItem_Click", null, EventArgs.Empty);
				Assert.Empty(nodes);
				Assert.Equal(R.AppName, sleuth.Text);
			}
		}

		[Fact]
		public void NotADatabaseShowsError()
		{
			// The .msi name alone does not make a database, so opening this text must fail.
			string path = Path.Combine(MsiTestData.NewFolder(), "text.msi");
			File.WriteAllText(path, "not a database");
			using (Sleuth sleuth = new Sleuth())
			{
				string caption = null;
				// The error box is the only dialog expected; its caption is the app name joined to
				// the error caption.
				WithDialogs(() => Call(sleuth, "OpenPackage", path), f => { caption = f.Text; f.Close(); });
				Assert.Equal(R.AppName + " - " + R.ErrorOpenPackageCaption, caption);
				Assert.Empty(sleuth.TableList.Nodes);
			}
		}
		[Fact]
		public void SavesXmlSnapshotAndLoadsItBack()
		{
			string path = Package("{5E1E0771-0000-4000-8000-000000000002}", "Snapshot Demo");
			// Written next to the package, so it sits in a folder that exists for the save dialog.
			string xml = Path.Combine(Path.GetDirectoryName(path), "p.sleuth.xml");
			using (Sleuth sleuth = new Sleuth())
			{
				// Mono's file dialog falls back to the desktop folder when the one it used last is gone.
				Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
				sleuth.Show();
				Call(sleuth, "OpenPackage", path);
				ProgressBar progress = Field<ProgressBar>(sleuth, "progressBar1");
				// As under Application.Run, the worker's progress comes back through the form's message loop.
				System.Threading.SynchronizationContext previous = System.Threading.SynchronizationContext.Current;
				System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
				try
				{
					WithDialogs(() => Call(sleuth, "saveToXMLToolStripMenuItem_Click", null, EventArgs.Empty), f => ChooseFile(f, xml));
					// Saving goes on in the background after the dialog closes, so the bar is
					// still shown when the dialog returns.
					Assert.True(progress.Visible);
					// Pumps messages for at most 100 rounds of 50 ms, about five seconds, so
					// completion callbacks can run and hide the bar.
					for (int i = 0; i < 100 && progress.Visible; i++)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(50);
					}
					Assert.False(progress.Visible);
				}
				finally
				{
					// Restores the earlier context so later code on this thread is not affected.
					System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
				}

				WithDialogs(() => Call(sleuth, "loadFromXMLToolStripMenuItem_Click", null, EventArgs.Empty), f => ChooseFile(f, xml));
				TreeNodeCollection nodes = sleuth.TableList.Nodes;
				// After a snapshot load the title shows the XML path instead of the product name
				// and package path.
				Assert.Equal("MSI Sleuth - " + xml, sleuth.Text);
				// The snapshot keeps the SummaryInformation stream alongside the added Blob.Data.
				Assert.Equal(new[] { "Blob.Data", "SummaryInformation" }, Texts(nodes[4].Nodes));
				object component = sleuth.PopulateInfo(nodes[2].Nodes[0]);
				// Reflection rather than casts, so only the type name and property values are
				// asserted.
				Assert.Equal("MsiComponentInfo", component.GetType().Name);
				Assert.Equal(Component, component.GetType().GetProperty("ComponentCode").GetValue(component));
				object package = sleuth.PopulateInfo(nodes[0]);
				Assert.Equal("Snapshot Demo", package.GetType().GetProperty("ProductName").GetValue(package));

				// A file that is no snapshot gives the open error and leaves nothing loaded.
				string other = Path.Combine(Path.GetDirectoryName(path), "other.xml");
				File.WriteAllText(other, "<Other />");
				string caption = null;
				// Two dialogs in order: the file chooser, then the error box raised by the
				// unreadable snapshot.
				WithDialogs(() => Call(sleuth, "loadFromXMLToolStripMenuItem_Click", null, EventArgs.Empty), f => ChooseFile(f, other), f => { caption = f.Text; f.Close(); });
				Assert.Equal(R.AppName + " - " + R.ErrorOpenPackageCaption, caption);
				// The snapshot loaded before is gone too, not only the failed one.
				Assert.Empty(sleuth.TableList.Nodes);
			}
		}
		[Fact]
		public void InstalledProductOpensItsLocalPackageSortedByColumn()
		{
			// Names and publishers sort in opposite orders, so the two sorts must give opposite
			// lists.
			string zed = "{5E1E0771-0000-4000-8000-000000000003}", ace = "{5E1E0771-0000-4000-8000-000000000004}";
			Package(zed, "Sleuth Zed", "Apex");
			string path = Package(ace, "Sleuth Ace", "Zenith");
			try
			{
				using (Sleuth sleuth = new Sleuth())
				{
					List<string> byName = null, byPublisher = null;
					WithDialogs(() => Call(sleuth, "openToolStripMenuItem_Click", null, EventArgs.Empty), f =>
					{
						ListView list = All(f).OfType<ListView>().Single();
						// Only the two test products are kept, since the list may also hold other
						// installed products.
						Func<List<string>> mine = () => list.Items.Cast<ListViewItem>().Select(i => i.Text).Where(t => t == "Sleuth Ace" || t == "Sleuth Zed").ToList();
						byName = mine();
						// Column 1 sorts by publisher here: Apex comes before Zenith, so Zed moves
						// first.
						Call(f, "PackageList_ColumnClick", list, new ColumnClickEventArgs(1));
						byPublisher = mine();
						list.Items.Cast<ListViewItem>().First(i => i.Text == "Sleuth Ace").Selected = true;
						((Button)f.AcceptButton).PerformClick();
					});
					Assert.Equal(new[] { "Sleuth Ace", "Sleuth Zed" }, byName);
					Assert.Equal(new[] { "Sleuth Zed", "Sleuth Ace" }, byPublisher);
					Assert.Equal("MSI Sleuth - Sleuth Ace (" + path + ")", sleuth.Text);
				}
			}
			finally
			{
				// false makes a missing key no error, so cleanup still works if Package stopped
				// early.
				Registry.LocalMachine.DeleteSubKeyTree(Uninstall + zed, false);
				Registry.LocalMachine.DeleteSubKeyTree(Uninstall + ace, false);
			}
		}

		[Fact]
		public void ComponentCodeOpensItsProductAndUnknownCodeShowsError()
		{
			string code = "{5E1E0771-0000-4000-8000-000000000005}";
			string path = Package(code, "Sleuth Client", "Apex");
			try
			{
				using (Sleuth sleuth = new Sleuth())
				{
					ToolStripTextBox box = Field<ToolStripTextBox>(sleuth, "ComponentCodeTextBox");
					// The box starts out showing prompt text from the resources.
					Assert.Equal(R.ComponentCode, box.Text);
					// In the open menu Enter is an input key of the box and its drop-down, so Mono's menu leaves it to the box.
					sleuth.Show();
					ToolStripMenuItem file = Field<ToolStripMenuItem>(sleuth, "fileToolStripMenuItem"), open = Field<ToolStripMenuItem>(sleuth, "openComponentItem");
					file.ShowDropDown();
					open.ShowDropDown();
					foreach (Control control in new Control[] { box.TextBox, open.DropDown })
					{
						PreviewKeyDownEventArgs enter = new PreviewKeyDownEventArgs(Keys.Enter);
						Call(control, "OnPreviewKeyDown", enter);
						Assert.True(enter.IsInputKey);
					}
					// Core's code is shared by every package Package builds, so the chooser can
					// list several products; the handler picks one by name.
					box.Text = Component;
					WithDialogs(() => Call(sleuth, "ComponentCodeTextBox_KeyDown", box, new KeyEventArgs(Keys.Enter)), f =>
					{
						// By the time the product chooser shows, the File menu has already closed.
						Assert.False(file.DropDown.Visible);
						All(f).OfType<ListView>().Single().Items.Cast<ListViewItem>().First(i => i.Text == "Sleuth Client").Selected = true;
						((Button)f.AcceptButton).PerformClick();
					});
					Assert.Equal("MSI Sleuth - Sleuth Client (" + path + ")", sleuth.Text);

					List<string> captions = new List<string>();
					// A well-formed but unregistered code and a malformed string must both give
					// the same component code error.
					foreach (string unknown in new[] { "{00000000-1111-2222-3333-444444444444}", "not a code" })
					{
						box.Text = unknown;
						WithDialogs(() => Call(sleuth, "ComponentCodeTextBox_KeyDown", box, new KeyEventArgs(Keys.Enter)), f => { captions.Add(f.Text); f.Close(); });
					}
					Assert.Equal(new[] { R.AppName + " - " + R.ErrorComponentCodeCaption, R.AppName + " - " + R.ErrorComponentCodeCaption }, captions);
				}
			}
			finally
			{
				Registry.LocalMachine.DeleteSubKeyTree(Uninstall + code, false);
			}
		}

		[Fact]
		public void MachinePolicyCommitGoesPastUnchangedKeysAndDeletesDefaults()
		{
			try
			{
				// Setting properties writes nothing until CommitChanges; a fresh instance then
				// rereads the current values.
				MSI45Policies policies = new MSI45Policies(PolicyTypes.CurrentPolicyValues);
				// 0 is the default, and the final check shows it leaves no value behind.
				policies.AlwaysInstallElevated = "0";
				policies.Debug = "3";
				policies.DisableRollback = "1";
				policies.CommitChanges();
				policies = new MSI45Policies(PolicyTypes.CurrentPolicyValues);
				Assert.Equal("3", policies.Debug);
				Assert.Equal("1", policies.DisableRollback);

				// Setting 0 back deletes the stored value, leaving only Debug under the key.
				policies.DisableRollback = "0";
				policies.CommitChanges();
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Policies))
					Assert.Equal(new[] { "Debug" }, key.GetValueNames());
			}
			finally
			{
				// CreateSubKey lets cleanup run even if the key was never made.
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Policies))
					foreach (string name in key.GetValueNames())
						key.DeleteValue(name);
			}
		}

		[Fact]
		public void UserPolicyEditsSurviveALookAtTheDefaultsAndCommitToCurrentUser()
		{
			try
			{
				using (Sleuth sleuth = new Sleuth())
				{
					Form policies = null;
					string caption = null;
					bool canCommit = false;
					WithDialogs(() => Call(sleuth, "userPoliciesToolStripMenuItem_Click", null, EventArgs.Empty),
						f =>
						{
							policies = f;
							// Index 1 shows the default policies, index 0 the current user values.
							ComboBox display = Field<ComboBox>(f, "policyDisplay");
							PropertyGrid grid = Field<PropertyGrid>(f, "policyGrid");
							object shown = grid.SelectedObject;
							shown.GetType().GetProperty("DisableMedia").SetValue(shown, "1");
							// Mono's combo may report the Default Policies choice twice.
							display.SelectedIndex = 1;
							// Also called by hand, since the combo may or may not raise the event;
							// a repeated call must do no harm.
							Call(f, "policyDisplay_SelectedIndexChanged", null, null);
							display.SelectedIndex = 0;
							// Switching back must show the same edited object, so the DisableMedia
							// edit survives the look at the defaults.
							Assert.Same(shown, grid.SelectedObject);
							shown.GetType().GetProperty("AlwaysInstallElevated").SetValue(shown, "1");
							// Raising the change event is what is expected to enable the commit
							// button.
							Call(f, "policyGrid_PropertyValueChanged", null, null);
							canCommit = Field<Button>(f, "commitChanges").Enabled;
							// Deferred so the confirmation box opens from the policy dialog's own
							// loop; that box goes to the second handler.
							f.BeginInvoke(new Action(() => Call(f, "commitChanges_Click", null, EventArgs.Empty)));
						},
						box =>
						{
							caption = box.Text;
							// Yes confirms the commit; the policy dialog is closed after the box
							// returns.
							box.DialogResult = DialogResult.Yes;
							policies.BeginInvoke(new Action(policies.Close));
						});
					Assert.True(canCommit);
					Assert.Equal(R.AppName + " - " + R.ConfirmCommitCaption, caption);
					Assert.Equal(R.AppName + " - " + R.UserPoliciesCaption, policies.Text);
				}
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Policies))
					Assert.Equal(new object[] { 1, 1 }, new[] { key.GetValue("DisableMedia"), key.GetValue("AlwaysInstallElevated") });
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Policies))
					Assert.True(key == null || key.GetValue("DisableMedia") == null);
			}
			finally
			{
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Policies))
					foreach (string name in key.GetValueNames())
						key.DeleteValue(name);
			}
		}

		[Fact]
		public void AboutShowsTheAppsAbout()
		{
			using (Sleuth sleuth = new Sleuth())
			{
				List<string> texts = null;
				// Collects every control's text in the About dialog, one of which must be the
				// AboutApp resource text.
				WithDialogs(() => Call(sleuth, "aboutToolStripMenuItem_Click", null, EventArgs.Empty), f => { texts = All(f).Select(c => c.Text).ToList(); f.Close(); });
				Assert.Contains(R.AboutApp, texts);
			}
		}
	}
}

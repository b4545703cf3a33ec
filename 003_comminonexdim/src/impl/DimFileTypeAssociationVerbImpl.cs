/*
 * Models one verb of a file type association: a required name plus an optional command sequence,
 * display name and argument. parse reads these from the node's attributes and rejects a missing or
 * blank name, and the setters change them later. The name is also the key under which the owning
 * association's verb cache stores the verb, so setName goes through changeUniqueIdentifier. write
 * emits the name as a required attribute and the other three together with their defaults.
 */
using System;
using com.minonex.dim;
using com.minonex.dim.impl;
using com.minonex.dim.factory;
using com.minonex.dim.i18n;
using java.util;

namespace com.minonex.dim.impl
{
[System.Runtime.InteropServices.ComVisible(false)]
public class DimFileTypeAssociationVerbImpl : AbstractDimObject , IDimFileTypeAssociationVerb
{
    /// <summary>
    /// None of the three defaults is assigned in this class, so each is null, and a new verb starts
    /// with all three optional values unset.
    /// </summary>
    private static String DEFAULT_COMMAND_SEQUENCE_VALUE;
    private static String DEFAULT_DISPLAY_NAME_VALUE;
    private static String DEFAULT_ARGUMENT_VALUE;

    private String name;
    private String commandSequence;
    private String displayName;
    private String argument;

    /// <summary>
    /// DimFileTypeAssociationImpl.parse uses this constructor and calls parse straight afterwards
    /// to set the real name.
    /// </summary>
    public DimFileTypeAssociationVerbImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
        : this("", dim, parent) {
    }

    public DimFileTypeAssociationVerbImpl(String name, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : 
        base(dim, parent) {
        // InitializeMembers and configureObject both set the same defaults. The name is the only
        // value taken from the caller, and this constructor does not validate it;
        // createVerbInternal checks it beforehand.
        InitializeMembers();

        configureObject(name, DEFAULT_COMMAND_SEQUENCE_VALUE, DEFAULT_DISPLAY_NAME_VALUE, DEFAULT_ARGUMENT_VALUE);
    }

    private void configureObject(String name, String commandSequence, String displayName, String argument)
    {
        this.name = name;
        this.commandSequence = commandSequence;
        this.displayName = displayName;
        this.argument = argument;
    }

    public override void parse(IDimXmlNode node)
    {
        String name = null;
        String commandSequence = DEFAULT_COMMAND_SEQUENCE_VALUE;
        String displayName = DEFAULT_DISPLAY_NAME_VALUE;
        String argument = DEFAULT_ARGUMENT_VALUE;

        // Each attribute is compared with all four names exactly. Unknown attributes are ignored,
        // and a repeated one keeps its last value.
        for (Enumeration attributeEnum = node.attributes(); attributeEnum.hasMoreElements();) {
            IDimXmlAttribute attribute = (IDimXmlAttribute)attributeEnum.nextElement();
            String aName = attribute.getLocalName();

            if (aName.Equals("name"))
                name = attribute.getValue();
            if (aName.Equals("commandSequence"))
                commandSequence = attribute.getValue();
            if (aName.Equals("displayName"))
                displayName = attribute.getValue();
            if (aName.Equals("argument"))
                argument = attribute.getValue();           
        }

        // Only the name is required, and the message gets the node's local name and "name". All
        // values are applied together by configureObject, so a failure leaves the verb unchanged.
        if ((name == null) || (name.Trim().Length == 0)) {
            String[] values = new String[2];
            values[0] = node.getLocalName();
            values[1] = "name";
            throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", values));
        }

        configureObject(name, commandSequence, displayName, argument);

    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual void setName(string name)
    {
        try
        {
            // The blank check and the key change both sit inside the try, so either failure goes
            // through handleAsDuplicateKeyException. The field changes only after
            // changeUniqueIdentifier returns.
            if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
                throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
            changeUniqueIdentifier(name, this.name, "name");
            this.name = name;
        }
        catch (System.Exception e)
        {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
        }
    }

    public virtual String getName()
    {
        return name;
    }

    public virtual String getCommandSequence()
    {
        return commandSequence;
    }

    /// <summary>
    /// The three optional setters accept any value, including null, without validation.
    /// </summary>
    public virtual void setCommandSequence(String commandSequence) 
    {
        this.commandSequence = commandSequence;
    }

    public virtual String getDisplayName()
    {
        return displayName;
    }

    public virtual void setDisplayName(String displayName)
    {
        this.displayName = displayName;
    }

    public virtual String getArgument()
    {
        return argument;
    }

    public virtual void setArgument(String argument)
    {
        this.argument = argument;
    }

    public override void write(IDimXmlTextWriter writer)
    {
        writer.writeRequiredAttributeString("name", name);
        // Each optional attribute is passed to writeAttributeString together with its default,
        // while the name is always written as required.
        writer.writeAttributeString("commandSequence", commandSequence, DEFAULT_COMMAND_SEQUENCE_VALUE);
        writer.writeAttributeString("displayName", displayName, DEFAULT_DISPLAY_NAME_VALUE);
        writer.writeAttributeString("argument", argument, DEFAULT_ARGUMENT_VALUE);        
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    private void InitializeMembers()
    {
        this.commandSequence = DEFAULT_COMMAND_SEQUENCE_VALUE;
        this.displayName = DEFAULT_DISPLAY_NAME_VALUE;
        this.argument = DEFAULT_ARGUMENT_VALUE;
    }

}
}

/*
 * Shows the Windows Installer policy values in a property grid, lets the user edit them and writes
 * the edits to the registry. The form chooses a policy class from the installed Msi.dll version
 * and the machine or user scope, then sets an instance as the grid's selected object. Each policy
 * class keeps two name/value sets: values loaded from defaults or the registry, and pending edits
 * made through the grid. Grid edits update the pending set, enable the commit button when it
 * differs from the loaded set, and committing writes the pending values and rebuilds the view from
 * the registry.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MinoNex.Interop.Msi;
using MsiSleuth.Properties;

namespace MinoNex.Tools
{
    public partial class MSIPolicies : Form
    {
        /// <summary>
        /// These strings are both the combo box items and the values compared in
        /// policyDisplay_SelectedIndexChanged, so changing one changes both.
        /// </summary>
        const string CURRENT_POLICIES = "Current Policies";
        const string DEFAULT_POLICIES = "Default Policies";

        /// <summary>
        /// Chooses machine-wide policy classes when true and the per-user class when false; it must
        /// be set before Load, because Load and every later rebuild read it.
        /// </summary>
        private bool _detectSystemPolicies = true;
        private string _msiVersion;
        private string[] _policyDisplayItems = new string[] {
            CURRENT_POLICIES,
            DEFAULT_POLICIES
        };
        /// <summary>
        /// The policy object currently shown in the grid, kept as object and cast to MsiPolicies
        /// when committing or checking for changes.
        /// </summary>
        private object _msiPoliciesObject;
        /// <summary>
        /// Holds the Current Policies object, with its uncommitted grid edits, while Default
        /// Policies is shown, so switching back restores those edits instead of rereading the
        /// registry.
        /// </summary>
        private object _previousCustomProperties;
        public MSIPolicies() {
            this.InitializeComponent();
        }

        /// <summary>
        /// The scope is set before InitializeComponent, so it is already in place when the Load
        /// handler runs.
        /// </summary>
        public MSIPolicies(bool detectSystemPolicies) {
            _detectSystemPolicies = detectSystemPolicies;
            this.InitializeComponent();
        }

        /// <summary>
        /// Can also be set after construction, as long as this happens before the form loads.
        /// </summary>
        public bool DetectSystemPolicies {
            get {
                return _detectSystemPolicies;
            }
            set {
                _detectSystemPolicies = value;
            }
        }

        private void MSIPolicies_Load(object sender, EventArgs e) {
            // The caption shows the scope chosen by the DetectSystemPolicies setting.
            this.Text = string.Format("{0} - {1}", Resources.AppName, _detectSystemPolicies ? Resources.SystemPoliciesCaption : Resources.UserPoliciesCaption);

            // The version is read from Msi.dll in the system folder, and the policy class is
            // chosen from that version.
            string msiDllPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "Msi.DLL");
            Msi.FileVersion version = Msi.GetFileVersion(msiDllPath);
            _msiVersion = version.Version;
            // An empty version stops the load before the combo box is filled, so no policy object
            // is created or shown.
            if (String.IsNullOrEmpty(version.Version))
            {
                throw new Exception(String.Format(Resources.ErrorMsiVersion, msiDllPath));
            }

            policyDisplay.Items.AddRange(_policyDisplayItems);
            // Selecting the first item moves the index from -1 to 0, which raises
            // SelectedIndexChanged and builds the initial Current Policies view.
            policyDisplay.SelectedItem = policyDisplay.Items[0];
        }

        private void exitButton_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Switching to Default Policies saves the current grid object first, and switching back
        /// restores it, so pending edits survive a look at the defaults.
        /// </summary>
        private void policyDisplay_SelectedIndexChanged(object sender, EventArgs e) {
            string selValue = (string)policyDisplay.SelectedItem;
            PolicyTypes pt;
            if (selValue == CURRENT_POLICIES) {
                pt = PolicyTypes.CurrentPolicyValues;
                // A saved object is shown again and then cleared, so the next switch to Current
                // Policies after a commit reads fresh values from the registry.
                if (_previousCustomProperties != null) {
                    policyGrid.SelectedObject = _previousCustomProperties;
                    _msiPoliciesObject = _previousCustomProperties;
                    _previousCustomProperties = null;
                    return;
                }
            }
            else {
                pt = PolicyTypes.DefaultPolicyValues;
                // The saved object is only replaced when the grid holds something and nothing is
                // saved yet, so neither a null selection nor a repeated Default Policies event
                // overwrites edits that were already saved.
                if (policyGrid.SelectedObject != null && _previousCustomProperties == null) {
                    _previousCustomProperties = policyGrid.SelectedObject;
                }
            }
            // A new policy object is built whenever no saved object was restored, which discards
            // any pending edits the grid held.
            CreatePolicyInformation(pt);
        }
        /// <summary>
        /// Builds a policy object for the requested value type and shows it in the grid; the
        /// machine branch returns at the first version string that matches, and if none matches the
        /// grid and _msiPoliciesObject are left as they were.
        /// </summary>
        private void CreatePolicyInformation(PolicyTypes checkType) {
            if (DetectSystemPolicies) {
                // Contains matches anywhere in the version text, so the order of these checks
                // decides which class wins when more than one substring is present.
                if (_msiVersion.Contains("3.1") || _msiVersion.Contains("3.0")) {
                    MSI3Policies msiPolicies = new MSI3Policies(checkType);
                    _msiPoliciesObject = msiPolicies;
                    policyGrid.SelectedObject = msiPolicies;
                    return;
                }
                if (_msiVersion.Contains("2.0")) {
                    MSI2Policies msiPolicies = new MSI2Policies(checkType);
                    _msiPoliciesObject = msiPolicies;
                    policyGrid.SelectedObject = msiPolicies;
                    return;
                }
                if (_msiVersion.Contains("4.0")) {
                    MSI4Policies msiPolicies = new MSI4Policies(checkType);
                    _msiPoliciesObject = msiPolicies;
                    policyGrid.SelectedObject = msiPolicies;
                    return;
                }
                if (_msiVersion.Contains("4.5")) {
                    MSI45Policies msiPolicies = new MSI45Policies(checkType);
                    _msiPoliciesObject = msiPolicies;
                    policyGrid.SelectedObject = msiPolicies;
                    return;
                }
            }
            else {
                // The user scope always uses the same class, whatever the installer version.
                MSI2UserPolicies msiPolicies = new MSI2UserPolicies(checkType);
                _msiPoliciesObject = msiPolicies;
                policyGrid.SelectedObject = msiPolicies;
                return;
            }
        }

        /// <summary>
        /// After the user confirms, the pending values are written, both cached objects are
        /// dropped, and the handler is called directly to rebuild the view for the current combo
        /// selection from the registry.
        /// </summary>
        private void commitChanges_Click(object sender, EventArgs e) {
            if (MessageBox.Show(Resources.ConfirmCommit, string.Format("{0} - {1}", Resources.AppName, Resources.ConfirmCommitCaption), MessageBoxButtons.YesNo) == DialogResult.Yes) {
                MsiPolicies msiPolicies = (MsiPolicies)_msiPoliciesObject;
                msiPolicies.CommitChanges();
                _msiPoliciesObject = null;
                _previousCustomProperties = null;
                // Both arguments are null because the handler reads only
                // policyDisplay.SelectedItem; because _previousCustomProperties was cleared,
                // Current Policies is reloaded from the registry.
                this.policyDisplay_SelectedIndexChanged(null, null);
                // Disabled because the rebuilt object has no pending edits yet.
                commitChanges.Enabled = false;
            }
        }

        /// <summary>
        /// The grid has already passed the new value to the property setter, so CanCommit sees it.
        /// </summary>
        private void policyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
            MsiPolicies msiPolicies = (MsiPolicies)_msiPoliciesObject;
            // Example: changing DisableMSI from "0" to "1" enables the button, and changing it
            // back to "0" disables it again.
            commitChanges.Enabled = msiPolicies.CanCommit();
        }
    }

    /// <summary>
    /// Base for all policy sets; derived classes add one string property per registry value name,
    /// and each property's DefaultValue attribute supplies the value used when the registry has
    /// none.
    /// </summary>
    abstract class MsiPolicies
    {
        /// <summary>
        /// The same relative path is used under both HKEY_LOCAL_MACHINE and HKEY_CURRENT_USER.
        /// </summary>
        protected const string POLICY_KEY_PATH = @"Software\Policies\Microsoft\Windows\Installer";

        /// <summary>
        /// Set of key value pairs that represent the settings that can be changed.
        /// </summary>
        protected NameValueCollection _changedKeys = new NameValueCollection();
        /// <summary>
        /// Current Policies that have values set in the Registry
        /// </summary>
        protected NameValueCollection _policies = new NameValueCollection();
        /// <summary>
        /// Records whether this object was built from defaults only or from defaults overlaid with
        /// registry values.
        /// </summary>
        protected PolicyTypes _policyType;

        protected MsiPolicies() { }

        /// <summary>
        /// Checks to see if there is a difference between current policies and changed policies
        /// </summary>
        /// <returns></returns>
        public bool CanCommit()
        {
            // Counts keys whose pending value differs from the loaded value; the comparison is
            // ordinal on strings, so "01" and "1" count as different.
            int changedPolicies = 0;
            // Check to see if we have any changes from the current policies
            foreach (string policy in _changedKeys.Keys)
            {
                // Both collections come from a parameterless NameValueCollection, whose key lookup
                // ignores case.
                if (_changedKeys[policy] != _policies[policy])
                {
                    changedPolicies++;
                }
            }
            if (changedPolicies > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Commits any changes that have to the registry. 
        /// </summary>
        public void CommitChanges()
        {
            // CreateSubKey opens the key, or creates it if it does not exist yet, with write
            // access to the whole subtree.
            RegistryKey rKey = (this is MSI2UserPolicies ? Registry.CurrentUser : Registry.LocalMachine)
                                  .CreateSubKey(POLICY_KEY_PATH, RegistryKeyPermissionCheck.ReadWriteSubTree);
            foreach (string policy in _changedKeys.Keys)
            {
                if (_changedKeys[policy] == _policies[policy])
                {
                    continue;
                }
                int regValue = 0;
                // Values that parse as integers are stored as REG_DWORD; anything else, such as a
                // search order like "nmu", is stored as REG_SZ.
                if (int.TryParse(_changedKeys[policy], out regValue))
                {
                    // A value equal to its attribute default is removed rather than written, so
                    // the installer falls back to its built-in behavior; the false argument keeps
                    // DeleteValue from throwing when the value is already absent.
                    if (IsDefaultValue(policy))
                    {
                        rKey.DeleteValue(policy, false);
                    }
                    else
                    {
                        // Example: a pending Debug value of "7" is written as the DWORD 7.
                        rKey.SetValue(policy, regValue, RegistryValueKind.DWord);
                    }
                }
                else//Not a number, save as a string
                {
                    if (IsDefaultValue(policy))
                    {
                        rKey.DeleteValue(policy, false);
                    }
                    else
                    {
                        rKey.SetValue(policy, _changedKeys[policy], RegistryValueKind.String);
                    }
                }
            }
        }
        /// <summary>
        /// Checks the default values to see if the value passed in as the policy name is a default value. The value is 
        /// not considered a default value if the value has been changed from the default. If that is the case, the 
        /// value will need to be saved back to the registry.
        /// </summary>
        /// <param name="policyName"></param>
        protected bool IsDefaultValue(string policyName)
        {
            // The defaults are rebuilt by reflection on every call, once for each committed key.
            NameValueCollection nc = GetDefaultValues(true);
            foreach (string defaultPolicy in nc.Keys)
            {
                if (defaultPolicy == policyName)
                {
                    // Example: a pending SearchOrder of "nmu" matches its attribute default and
                    // counts as default, while "mnu" does not and gets written.
                    return nc[defaultPolicy] == _changedKeys[defaultPolicy];
                }
            }
            // Names with no DefaultValue attribute, or that are not properties of this type, are
            // never treated as defaults.
            return false;
        }

        /// <summary>
        /// Returns the set of default values using reflection on the object. Looks for the DefaultValueAttribute 
        /// attribute on the property of the object.
        /// </summary>
        /// <returns></returns>
        protected NameValueCollection GetDefaultValues(bool getInheritedValues)
        {
            NameValueCollection nc = new NameValueCollection();
            // GetType returns the most derived runtime type, so a call from a base-class
            // constructor still sees the properties that subclasses add.
            PropertyInfo[] pi = GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                // The flag decides whether attributes declared on overridden or inherited members
                // are also searched; properties without the attribute, such as PolicyType, are
                // skipped.
                object[] attributes = pi[i].GetCustomAttributes(typeof(DefaultValueAttribute), getInheritedValues);
                if (attributes.Length > 0)
                {
                    DefaultValueAttribute dv = (DefaultValueAttribute)attributes[0];
                    // The cast requires every DefaultValue on these classes to be a string; a
                    // non-string default would throw InvalidCastException.
                    nc.Add(pi[i].Name, (string)dv.Value);
                }
            }
            return nc;
        }
    }
    /// <summary>
    /// Per-user policy set read from HKEY_CURRENT_USER, offering only the policies that have a
    /// user-scope meaning.
    /// </summary>
    class MSI2UserPolicies : MsiPolicies
    {
        public MSI2UserPolicies(PolicyTypes createType)
        {
            _policyType = createType;
            if (_policyType == PolicyTypes.DefaultPolicyValues)
            {
                CreateDefaultUserPolicyValues();
                return;
            }
            CreateCurrentUserPolicyValues();
        }

        /// <summary>
        /// Defaults are loaded first, and registry values then replace them by name, so a policy
        /// missing from the registry shows its default.
        /// </summary>
        private void CreateCurrentUserPolicyValues()
        {
            CreateDefaultUserPolicyValues();
            // OpenSubKey returns null when the key does not exist, and then only the defaults
            // remain.
            RegistryKey rKey = Registry.CurrentUser.OpenSubKey(POLICY_KEY_PATH);
            if (rKey != null)
            {
                string[] valueNames = rKey.GetValueNames();
                foreach (string valueName in valueNames)
                {
                    // The indexer replaces any existing entry, and ToString turns a DWORD into its
                    // decimal text, for example 1 into "1"; registry values with no matching
                    // property are stored too but never shown in the grid.
                    _policies[valueName] = rKey.GetValue(valueName).ToString();
                }
            }
        }

        /// <summary>
        /// Uses Add, which is safe only while _policies is empty; adding a name that is already
        /// present would append a second value to it, separated by a comma.
        /// </summary>
        private void CreateDefaultUserPolicyValues()
        {
            //Loop through all the properties in the class and add the default value to the _policies NameValueCollection
            PropertyInfo[] pi = this.GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                object[] attributes = pi[i].GetCustomAttributes(typeof(DefaultValueAttribute), false);
                if (attributes.Length > 0)
                {
                    DefaultValueAttribute dv = (DefaultValueAttribute)attributes[0];
                    _policies.Add(pi[i].Name, (string)dv.Value);
                }
            }
        }

        [Description("If this policy value is set to 1 and the corresponding system value is also set, the installer always installs with elevated privileges.")]
        [DefaultValue("0")]
        public string AlwaysInstallElevated
        {
            // Every policy getter follows the same rule: a pending edit wins, and otherwise the
            // loaded value is returned.
            get
            {
                string key = "AlwaysInstallElevated";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                // The grid calls this setter on edit, and it touches only the pending collection;
                // the loaded value stays unchanged until a commit and reload.
                _changedKeys["AlwaysInstallElevated"] = value;
            }
        }
        [DefaultValue("0")]
        [Description("If this policy is set to 1, users and administrators running a maintenance installation of a product are prevented from using the Browse Dialog to browse media sources.")]
        public string DisableMedia
        {
            get
            {
                string key = "DisableMedia";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisableMedia"] = value;
            }
        }
        [DefaultValue("0")]
        [Description("If this value is set to 1, the installer will not store rollback files during installation, disabling installation rollback.")]
        public string DisableRollback
        {
            get
            {
                string key = "DisableRollback";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisableRollback"] = value;
            }
        }
        /// <summary>
        /// Unlike the other policies, this is a letter string rather than a number, so it is
        /// committed as REG_SZ.
        /// </summary>
        [Description("The order in which the installer searches the three different types of sources, Network, Media, and Url.")]
        [DefaultValue("nmu")]
        public string SearchOrder
        {
            get
            {
                string key = "SearchOrder";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["SearchOrder"] = value;
            }
        }
        [DefaultValue("0")]
        [Description("If this value exists and is set to '1'; the installer searches for transform files in the root of any network sources in the sourcelist for the product.")]
        public string TransformsAtSource
        {
            get
            {
                string key = "TransformsAtSource";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["TransformsAtSource"] = value;
            }
        }

    }
    /// <summary>
    /// Machine-wide policy set read from HKEY_LOCAL_MACHINE; the higher-version classes derive from
    /// it and add properties, and the base constructor picks them up through reflection.
    /// </summary>
    class MSI2Policies : MsiPolicies
    {
        /// <summary>
        /// Runs before any derived constructor body, but GetType already reports the derived type,
        /// so the defaults of the added properties are included.
        /// </summary>
        public MSI2Policies(PolicyTypes createType)
        {
            _policyType = createType;
            if (_policyType == PolicyTypes.DefaultPolicyValues)
            {
                CreateDefaultPolicyValues();
                return;
            }
            CreateCurrentPolicyValues();
        }
        /// <summary>
        /// Creates the set of default values. This set of values will all contain values that are determined
        /// by the base class this object is extended from. 
        /// </summary>
        protected virtual void CreateDefaultPolicyValues()
        {
            // Replaces the collection as a whole, so it starts from defaults alone with no
            // leftover registry values.
            _policies = GetDefaultValues(true);
        }


        /// <summary>
        /// Creates the the current policies set in the registry. These values will override the default values set
        /// computed by this class.
        /// </summary>
        protected virtual void CreateCurrentPolicyValues()
        {
            // Rebuilds the defaults before the registry overlay, so policies absent from the
            // registry show their default.
            CreateDefaultPolicyValues();
            RegistryKey rKey = Registry.LocalMachine.OpenSubKey(POLICY_KEY_PATH);
            if (rKey != null)
            {
                string[] valueNames = rKey.GetValueNames();
                foreach (string valueName in valueNames)
                {
                    // Stores the registry value as text, using the same layering as the per-user
                    // class.
                    _policies[valueName] = rKey.GetValue(valueName).ToString();
                }
            }
        }

        [Description("If this policy value is set to 1 and the corresponding user value is also set, the installer always installs with elevated privileges.")]
        [DefaultValue("0")]
        public string AlwaysInstallElevated
        {
            get
            {
                string key = "AlwaysInstallElevated";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["AlwaysInstallElevated"] = value;
            }
        }

        [Description("If this policy value is set to 1, non-administrative users can browse for new sources while running an installation at elevated privileges.")]
        [DefaultValue("0")]
        public string AllowLockdownBrowse
        {
            get
            {
                string key = "AllowLockdownBrowse";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["AllowLockdownBrowse"] = value;
            }

        }


        [Description("If this policy value is set to 1, non-administrative users can use media sources, while running an installation at elevated privileges.")]
        [DefaultValue("0")]
        public string AllowLockdownMedia
        {
            get
            {
                string key = "AllowLockdownMedia";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["AllowLockdownMedia"] = value;
            }
        }

        [Description("If this per-machine system policy value is not set, only administrators can patch existing products that were installed at elevated privileges.")]
        [DefaultValue("0")]
        public string AllowLockdownPatch
        {
            get
            {
                string key = "AllowLockdownPatch";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["AllowLockdownPatch"] = value;
            }
        }

        /// <summary>
        /// The policy's value is a number; the description explains what different values do.
        /// </summary>
        [Description("If this value is set to a value from 1 to 3, the installer writes debugging messages to the debugger using the OutputDebugString function; adding 4 logs command lines to the log file.")]
        [DefaultValue("0")]
        public string Debug
        {
            get
            {
                string key = "Debug";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["Debug"] = value;
            }
        }
        [Description("If this policy value exists and is set to 1, users are prevented from browsing to locate installer sources.")]
        [DefaultValue("0")]
        public string DisableBrowse
        {
            get
            {
                string key = "DisableBrowse";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisableBrowse"] = value;
            }
        }
        [Description("When this value is not set or 0, non-administrators can apply least-privilege user patches to applications that are enabled for least-privilege user account patching.")]
        [DefaultValue("0")]
        public string DisableLUAPatching
        {
            get
            {
                string key = "DisableLUAPatching";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisableLUAPatching"] = value;
            }
        }
        [Description("If this policy value is set to 1, Non-elevated per-user installations are blocked. If this policy value is set to 2, Windows Installer is disabled.")]
        [DefaultValue("0")]
        public string DisableMSI
        {
            get
            {
                string key = "DisableMSI";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisableMSI"] = value;
            }
        }
        [Description("If this policy value is set to 1 the installer does not apply patches.")]
        [DefaultValue("0")]
        public string DisablePatch
        {
            get
            {
                string key = "DisablePatch";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisablePatch"] = value;
            }
        }
        [Description("If this policy value is set to 1, the installer does not store rollback files during installation, disabling installation rollback.")]
        [DefaultValue("0")]
        public string DisableRollback
        {
            get
            {
                string key = "DisableRollback";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisableRollback"] = value;
            }
        }
        [Description("If this policy value is set to 1, the installer ignores products that are registered as per-user.")]
        [DefaultValue("0")]
        public string DisableUserInstalls
        {
            get
            {
                string key = "DisableUserInstalls";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisableUserInstalls"] = value;
            }
        }
        [Description("Setting this policy enables administrators to perform installations from Terminal Server client sessions.")]
        [DefaultValue("0")]
        public string EnableAdminTSRemote
        {
            get
            {
                string key = "EnableAdminTSRemote";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["EnableAdminTSRemote"] = value;
            }
        }
        [Description("If this policy value is set to 1, the installer passes public properties to the server side during a managed installation using elevated privileges.")]
        [DefaultValue("0")]
        public string EnableUserControl
        {
            get
            {
                string key = "EnableUserControl";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["EnableUserControl"] = value;
            }
        }
        [Description("If the policy value is set to 1, Windows Installer creates no checkpoints.")]
        [DefaultValue("0")]
        public string LimitSystemRestoreCheckpointing
        {
            get
            {
                string key = "LimitSystemRestoreCheckpointing";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["LimitSystemRestoreCheckpointing"] = value;
            }
        }
        /// <summary>
        /// This is the only machine policy whose default is not "0", and the value is committed as
        /// a string unless it parses as an integer.
        /// </summary>
        [Description("If a policy is set in this case, a log file is created in the temp directory with the random name: MSI*.LOG.")]
        [DefaultValue("")]
        public string Logging
        {
            get
            {
                string key = "Logging";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["Logging"] = value;
            }
        }
        [Description("If this policy value is set to a value greater than 0, Windows Installer saves old versions of patched files in a cache.")]
        [DefaultValue("0")]
        public string MaxPatchCacheSize
        {
            get
            {
                string key = "MaxPatchCacheSize";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["MaxPatchCacheSize"] = value;
            }
        }
        [Description("If this policy value is set to 1, users are not prompted when scripts use installer automation within a Web page.")]
        [DefaultValue("0")]
        public string SafeForScripting
        {
            get
            {
                string key = "SafeForScripting";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["SafeForScripting"] = value;
            }
        }
        [Description("If this policy value is set to 1, transforms will be cached locally on the user's computer where the user does not have write access.")]
        [DefaultValue("0")]
        public string TransformsSecure
        {
            get
            {
                string key = "TransformsSecure";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["TransformsSecure"] = value;
            }
        }

        /// <summary>
        /// Hidden from the grid, and without a DefaultValue attribute, so it never appears among
        /// the defaults and is never committed.
        /// </summary>
        [Browsable(false)]
        public PolicyTypes PolicyType
        {
            get
            {
                return _policyType;
            }
        }

    }

    /// <summary>
    /// Adds the policies offered for the installer versions mapped to this class; loading is
    /// handled entirely by the MSI2Policies constructor.
    /// </summary>
    class MSI3Policies : MSI2Policies
    {
        public MSI3Policies(PolicyTypes createType)
            : base(createType)
        { }

        [Description("If this per-machine system policy value is set to 1, all Patch Optimization options are turned off during the installation. ")]
        [DefaultValue("0")]
        public string DisableFlyWeightPatching
        {
            get
            {
                string key = "DisableFlyWeightPatching";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisableFlyWeightPatching"] = value;
            }
        }
        [Description("If this policy value is set to 1, patches cannot be removed from the computer by a user or an administrator.")]
        [DefaultValue("0")]
        public string DisablePatchUninstall
        {
            get
            {
                string key = "DisablePatchUninstall";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisablePatchUninstall"] = value;
            }
        }
        [Description("Set this policy value to 1 to apply upgrade component rules during small updates and minor upgrades of all products on the computer. ")]
        [DefaultValue("0")]
        public string EnforceUpgradeComponentRules
        {
            get
            {
                string key = "EnforceUpgradeComponentRules";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["EnforceUpgradeComponentRules"] = value;
            }
        }
    }

    /// <summary>
    /// Extends the MSI3 set with two more policies, reached through the same reflection-driven
    /// loading.
    /// </summary>
    class MSI4Policies : MSI3Policies
    {
        public MSI4Policies(PolicyTypes createType)
            : base(createType)
        { }
        
        [Description("If this policy value exists and is set to 1, Windows Installer does not interact with Restart Manager but will use the FilesInUse Dialog functionality.")]
        [DefaultValue("0")]
        public string DisableAutomaticApplicationShutdown
        {
            get
            {
                string key = "DisableAutomaticApplicationShutdown";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisableAutomaticApplicationShutdown"] = value;
            }
        }
        [Description("The value of this per-machine system policy is set to 1 to disable the logging that is specified by the MsiLogging property for this computer.")]
        [DefaultValue("0")]
        public string DisableLoggingFromPackage
        {
            get
            {
                string key = "DisableLoggingFromPackage";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisableLoggingFromPackage"] = value;
            }
        }
    }

    /// <summary>
    /// The largest machine set, holding every inherited policy plus two more.
    /// </summary>
    class MSI45Policies : MSI4Policies
    {
        public MSI45Policies(PolicyTypes createType)
            : base(createType)
        { }
        [Description("If this per-machine system policy is set to 1, no package on the system gets the shared component functionality enabled by the msidbComponentAttributesShared attribute in the Component table.")]
        [DefaultValue("0")]
        public string DisableSharedComponent
        {
            get
            {
                string key = "DisableSharedComponent";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["DisableSharedComponent"] = value;
            }

        }
        [Description("If this per-machine system policy is set to 1, the capability to use embedded UI is disabled on the computer.")]
        [DefaultValue("0")]
        public string MsiDisableEmbeddedUI
        {
            get
            {
                string key = "MsiDisableEmbeddedUI";
                if (_changedKeys[key] == null)
                {
                    return _policies[key];
                }
                return _changedKeys[key];
            }
            set
            {
                _changedKeys["MsiDisableEmbeddedUI"] = value;
            }
        }
    }
}

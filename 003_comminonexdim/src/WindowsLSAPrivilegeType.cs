/*
 * Holds twenty-eight account rights as public static instances of this class, created in
 * declaration order when the class is first initialized. Each instance passes its string to the
 * base constructor. The private constructor keeps the set to exactly these fields, so a value can
 * only be one of them and code elsewhere can refer to each by its field name.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	/// <summary>
	/// AutoDispatch exposes this class to COM clients through a late-bound dispatch interface
	/// rather than a fixed vtable layout.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class WindowsLSAPrivilegeType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		/// <summary>
		/// The first four values end in LogonRight rather than Privilege, yet both kinds share this
		/// one type and can be used interchangeably wherever it is expected.
		/// </summary>
		public static com.minonex.dim.WindowsLSAPrivilegeType INTERACTIVE_LOGON_RIGHT = new com.minonex.dim.WindowsLSAPrivilegeType("interactiveLogonRight");

		public static com.minonex.dim.WindowsLSAPrivilegeType NETWORK_LOGON_RIGHT = new com.minonex.dim.WindowsLSAPrivilegeType("networkLogonRight");

		public static com.minonex.dim.WindowsLSAPrivilegeType BATCH_LOGON_RIGHT = new com.minonex.dim.WindowsLSAPrivilegeType("batchLogonRight");

		public static com.minonex.dim.WindowsLSAPrivilegeType SERVICE_LOGON_RIGHT = new com.minonex.dim.WindowsLSAPrivilegeType("serviceLogonRight");

		/// <summary>
		/// From here on, every field name ends in PRIVILEGE and its string in Privilege. Each
		/// string is the field name in camel case; for example, CREATE_TOKEN_PRIVILEGE becomes
		/// "createTokenPrivilege".
		/// </summary>
		public static com.minonex.dim.WindowsLSAPrivilegeType CREATE_TOKEN_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("createTokenPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType ASSIGN_PRIMARY_TOKEN_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("assignPrimaryTokenPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType LOCK_MEMORY_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("lockMemoryPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType INCREASE_QUOTA_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("increaseQuotaPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType UNSOLICITED_INPUT_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("unsolicitedInputPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType MACHINE_ACCOUNT_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("machineAccountPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType TCB_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("tcbPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType SECURITY_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("securityPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType TAKE_OWNERSHIP_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("takeOwnershipPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType LOAD_DRIVER_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("loadDriverPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType SYSTEM_PROFILE_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("systemProfilePrivilege");

		/// <summary>
		/// The string is "systemtimePrivilege" with a lowercase t, not a camel-case split of
		/// SYSTEMTIME, so matching on the string needs this exact text.
		/// </summary>
		public static com.minonex.dim.WindowsLSAPrivilegeType SYSTEMTIME_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("systemtimePrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType PROFILE_SINGLE_PROCESS_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("profileSingleProcessPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType INCREASE_BASE_PRIORITY_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("increaseBasePriorityPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType CREATE_PAGEFILE_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("createPagefilePrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType CREATE_PERMANENT_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("createPermanentPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType BACKUP_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("backupPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType RESTORE_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("restorePrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType SHUTDOWN_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("shutdownPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType DEBUG_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("debugPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType AUDIT_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("auditPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType SYSTEM_ENVIRONMENT_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("systemEnvironmentPrivilege");

		public static com.minonex.dim.WindowsLSAPrivilegeType CHANGE_NOTIFY_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("changeNotifyPrivilege");

		/// <summary>
		/// Declared last, so it is the final instance created during class initialization.
		/// </summary>
		public static com.minonex.dim.WindowsLSAPrivilegeType REMOTE_SHUTDOWN_PRIVILEGE = new com.minonex.dim.WindowsLSAPrivilegeType("remoteShutdownPrivilege");

		/// <summary>
		/// Private, so no code outside this class can add a right; a new one needs a field declared
		/// here.
		/// </summary>
		private WindowsLSAPrivilegeType(System.String type) :
			base(type)
		{
		}
	}
}

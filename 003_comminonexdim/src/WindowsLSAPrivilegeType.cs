using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class WindowsLSAPrivilegeType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.WindowsLSAPrivilegeType INTERACTIVE_LOGON_RIGHT;

		public static com.minonex.dim.WindowsLSAPrivilegeType NETWORK_LOGON_RIGHT;

		public static com.minonex.dim.WindowsLSAPrivilegeType BATCH_LOGON_RIGHT;

		public static com.minonex.dim.WindowsLSAPrivilegeType SERVICE_LOGON_RIGHT;

		public static com.minonex.dim.WindowsLSAPrivilegeType CREATE_TOKEN_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType ASSIGN_PRIMARY_TOKEN_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType LOCK_MEMORY_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType INCREASE_QUOTA_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType UNSOLICITED_INPUT_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType MACHINE_ACCOUNT_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType TCB_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType SECURITY_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType TAKE_OWNERSHIP_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType LOAD_DRIVER_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType SYSTEM_PROFILE_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType SYSTEMTIME_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType PROFILE_SINGLE_PROCESS_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType INCREASE_BASE_PRIORITY_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType CREATE_PAGEFILE_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType CREATE_PERMANENT_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType BACKUP_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType RESTORE_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType SHUTDOWN_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType DEBUG_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType AUDIT_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType SYSTEM_ENVIRONMENT_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType CHANGE_NOTIFY_PRIVILEGE;

		public static com.minonex.dim.WindowsLSAPrivilegeType REMOTE_SHUTDOWN_PRIVILEGE;

		private WindowsLSAPrivilegeType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}

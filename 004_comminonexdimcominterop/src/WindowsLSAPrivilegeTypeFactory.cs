using System;
using com.ms.vjsharp.lang;
using MinoNex.DIMAutomation;
namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IWindowsLSAPrivilegeTypeFactory;")]
	public class WindowsLSAPrivilegeTypeFactory : IWindowsLSAPrivilegeTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getInteractiveLogonRightType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.INTERACTIVE_LOGON_RIGHT;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getNetworkLogonRightType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.NETWORK_LOGON_RIGHT;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getBatchLogonRightType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.BATCH_LOGON_RIGHT;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getServiceLogonRightType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.SERVICE_LOGON_RIGHT;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getCreateTokenPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.CREATE_TOKEN_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getAssignPrimaryTokenPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.ASSIGN_PRIMARY_TOKEN_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getLockMemoryPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.LOCK_MEMORY_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getIncreaseQuotaPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.INCREASE_QUOTA_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getUnsolicitedInputPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.UNSOLICITED_INPUT_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getMachineAccountPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.MACHINE_ACCOUNT_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getTCBPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.TCB_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getSecurityPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.SECURITY_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getTakeOwnershipPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.TAKE_OWNERSHIP_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getLoadDriverPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.LOAD_DRIVER_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getSystemProfilePrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.SYSTEM_PROFILE_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getSystemtimePrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.SYSTEMTIME_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getProfileSingleProcessPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.PROFILE_SINGLE_PROCESS_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getIncreaseBasePriorityPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.INCREASE_BASE_PRIORITY_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getCreatePagefilePrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.CREATE_PAGEFILE_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getCreatePermanentPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.CREATE_PERMANENT_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getBackupPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.BACKUP_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getRestorePrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.RESTORE_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getShutdownPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.SHUTDOWN_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getDebugPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.DEBUG_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getAuditPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.AUDIT_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getSystemEnvironmentPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.SYSTEM_ENVIRONMENT_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getChangeNotifyPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.CHANGE_NOTIFY_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsLSAPrivilegeType getRemoteShutdownPrivilegeType()
		{
			return MinoNex.DIMAutomation.WindowsLSAPrivilegeType.REMOTE_SHUTDOWN_PRIVILEGE;
		}
		public WindowsLSAPrivilegeTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}

/*
 * Exposes 28 WindowsLSAPrivilegeType constants to COM clients, one getter each: four logon rights
 * first, then 24 privileges. Each getter returns its static member directly, and the class keeps
 * no fields, so calls share no state and may come in any order. Callers pick a value by calling
 * the getter for it, never by passing a name or index, so an unknown choice cannot be asked for.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// ClassInterfaceType.None means COM callers see only IWindowsLSAPrivilegeTypeFactory. A getter
	/// added to this class but not to that interface is unreachable from COM.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IWindowsLSAPrivilegeTypeFactory;")]
	public class WindowsLSAPrivilegeTypeFactory : IWindowsLSAPrivilegeTypeFactory
	{
		/// <summary>
		/// The first four getters return the LOGON_RIGHT constants. This class treats them no
		/// differently from the PRIVILEGE constants that follow.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getInteractiveLogonRightType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.INTERACTIVE_LOGON_RIGHT;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getNetworkLogonRightType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.NETWORK_LOGON_RIGHT;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getBatchLogonRightType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.BATCH_LOGON_RIGHT;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getServiceLogonRightType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.SERVICE_LOGON_RIGHT;
		}
		
		/// <summary>
		/// From here on, every getter returns a constant whose name ends in PRIVILEGE.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getCreateTokenPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.CREATE_TOKEN_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getAssignPrimaryTokenPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.ASSIGN_PRIMARY_TOKEN_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getLockMemoryPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.LOCK_MEMORY_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getIncreaseQuotaPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.INCREASE_QUOTA_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getUnsolicitedInputPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.UNSOLICITED_INPUT_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getMachineAccountPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.MACHINE_ACCOUNT_PRIVILEGE;
		}
		
		/// <summary>
		/// The method spells the abbreviation as TCB in mixed case, and it maps straight to
		/// TCB_PRIVILEGE.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getTCBPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.TCB_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getSecurityPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.SECURITY_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getTakeOwnershipPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.TAKE_OWNERSHIP_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getLoadDriverPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.LOAD_DRIVER_PRIVILEGE;
		}
		
		/// <summary>
		/// SYSTEM_PROFILE_PRIVILEGE and PROFILE_SINGLE_PROCESS_PRIVILEGE are two separate constants
		/// with two separate getters, so check which one a caller needs.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getSystemProfilePrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.SYSTEM_PROFILE_PRIVILEGE;
		}
		
		/// <summary>
		/// The method name writes "Systemtime" with a lowercase t, while the constant is
		/// SYSTEMTIME_PRIVILEGE as one word. Callers must use this exact method spelling.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getSystemtimePrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.SYSTEMTIME_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getProfileSingleProcessPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.PROFILE_SINGLE_PROCESS_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getIncreaseBasePriorityPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.INCREASE_BASE_PRIORITY_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getCreatePagefilePrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.CREATE_PAGEFILE_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getCreatePermanentPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.CREATE_PERMANENT_PRIVILEGE;
		}
		
		/// <summary>
		/// BACKUP_PRIVILEGE and RESTORE_PRIVILEGE are separate values, so a caller needing both
		/// must fetch each one.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getBackupPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.BACKUP_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getRestorePrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.RESTORE_PRIVILEGE;
		}
		
		/// <summary>
		/// SHUTDOWN_PRIVILEGE is distinct from REMOTE_SHUTDOWN_PRIVILEGE further down, and this
		/// getter never returns the remote one.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getShutdownPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.SHUTDOWN_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getDebugPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.DEBUG_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getAuditPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.AUDIT_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getSystemEnvironmentPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.SYSTEM_ENVIRONMENT_PRIVILEGE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getChangeNotifyPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.CHANGE_NOTIFY_PRIVILEGE;
		}
		
		/// <summary>
		/// This is the last getter. REMOTE_SHUTDOWN_PRIVILEGE is returned only here.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeType getRemoteShutdownPrivilegeType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeType.REMOTE_SHUTDOWN_PRIVILEGE;
		}
		/// <summary>
		/// The constructor sets no state. A public parameterless constructor lets COM create the
		/// object.
		/// </summary>
		public WindowsLSAPrivilegeTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			// ObjectImpl.clone runs before the shallow copy. If it throws, such as the declared
			// CloneNotSupportedException, no copy is made, and with no fields a copy would hold no
			// data.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			// The ToString text comes from ObjectImpl.jloToString rather than Object's default.
			return ObjectImpl.jloToString(this);
		}
	}
}

/*
 * Declares a COM interface with 28 getters, each returning one WindowsLSAPrivilegeType value for a
 * Windows logon right or privilege. The first four cover the interactive, network, batch and
 * service logon rights. The rest cover privileges such as take ownership, backup, restore, debug
 * and shutdown, one getter per value.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IWindowsLSAPrivilegeTypeFactory
	{
		WindowsLSAPrivilegeType getInteractiveLogonRightType();
		
		WindowsLSAPrivilegeType getNetworkLogonRightType();
		
		WindowsLSAPrivilegeType getBatchLogonRightType();
		
		WindowsLSAPrivilegeType getServiceLogonRightType();
		
		WindowsLSAPrivilegeType getCreateTokenPrivilegeType();
		
		WindowsLSAPrivilegeType getAssignPrimaryTokenPrivilegeType();
		
		WindowsLSAPrivilegeType getLockMemoryPrivilegeType();
		
		WindowsLSAPrivilegeType getIncreaseQuotaPrivilegeType();
		
		WindowsLSAPrivilegeType getUnsolicitedInputPrivilegeType();
		
		WindowsLSAPrivilegeType getMachineAccountPrivilegeType();
		
		WindowsLSAPrivilegeType getTCBPrivilegeType();
		
		WindowsLSAPrivilegeType getSecurityPrivilegeType();
		
		WindowsLSAPrivilegeType getTakeOwnershipPrivilegeType();
		
		WindowsLSAPrivilegeType getLoadDriverPrivilegeType();
		
		WindowsLSAPrivilegeType getSystemProfilePrivilegeType();
		
		WindowsLSAPrivilegeType getSystemtimePrivilegeType();
		
		WindowsLSAPrivilegeType getProfileSingleProcessPrivilegeType();
		
		WindowsLSAPrivilegeType getIncreaseBasePriorityPrivilegeType();
		
		WindowsLSAPrivilegeType getCreatePagefilePrivilegeType();
		
		WindowsLSAPrivilegeType getCreatePermanentPrivilegeType();
		
		WindowsLSAPrivilegeType getBackupPrivilegeType();
		
		WindowsLSAPrivilegeType getRestorePrivilegeType();
		
		WindowsLSAPrivilegeType getShutdownPrivilegeType();
		
		WindowsLSAPrivilegeType getDebugPrivilegeType();
		
		WindowsLSAPrivilegeType getAuditPrivilegeType();
		
		WindowsLSAPrivilegeType getSystemEnvironmentPrivilegeType();
		
		WindowsLSAPrivilegeType getChangeNotifyPrivilegeType();
		
		/// <summary>
		/// Like the other getters here, this one holds a fixed slot in the IUnknown-based vtable,
		/// so new privileges go after it rather than between existing entries.
		/// </summary>
		WindowsLSAPrivilegeType getRemoteShutdownPrivilegeType();
	}
}

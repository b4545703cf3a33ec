/*
 * Declares the root COM interface of these constants: a client gets one IDimConstantFactory and
 * calls its 29 getters to reach each category factory, such as the COM registration, platform,
 * Windows service, IIS, ASCII file editing and XML attribute factories. The client then calls that
 * factory's own getters for the actual values, so it needs only this interface to navigate to the
 * others it returns.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// InterfaceIsIUnknown exposes the interface to COM as an IUnknown-derived vtable without
	/// IDispatch, so clients bind early and each getter's slot follows declaration order;
	/// inserting, removing or reordering getters shifts the slots and breaks COM callers already
	/// compiled against them.
	/// </summary>
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimConstantFactory
	{
		ICOMRegistrationTypeFactory getCOMRegistrationTypeFactory();
		
		IEnvironmentVariableOperationTypeFactory getEnvironmentVariableOperationTypeFactory();
		
		IEnvironmentVariableTypeFactory getEnvironmentVariableTypeFactory();
		
		IFileTypeFactory getFileTypeFactory();
		
		IDotNetScanAtBuildTypeFactory getDotNetScanAtBuildTypeFactory();
		
		IConditionOperatorTypeFactory getConditionOperatorTypeFactory();
		
		IPlatformOSTypeFactory getPlatformOSTypeFactory();
		
		IPlatformArchitectureTypeFactory getPlatformArchitectureTypeFactory();
		
		IPlatformComparisonOperatorTypeFactory getPlatformComparisonOperatorTypeFactory();
		
		IStringComparisonOperatorTypeFactory getStringComparisonOperatorTypeFactory();
		
		IDependencyRelationshipTypeFactory getDependencyRelationshipTypeFactory();
		
		ISystemAccountScopeTypeFactory getSystemAccountScopeTypeFactory();
		
		ISQLScriptErrorHandlingTypeFactory getSQLScriptErrorHandlingTypeFactory();
		
		IWindowsServiceStartTypeFactory getWindowsServiceStartTypeFactory();
		
		IWindowsServiceTypeFactory getWindowsServiceTypeFactory();
		
		IWindowsServiceErrorControlTypeFactory getWindowsServiceErrorControlTypeFactory();
		
		IWindowsLSAPrivilegeUpdateOperationTypeFactory getWindowsLSAPrivilegeUpdateOperationTypeFactory();
		
		IIISAccessAuthenticationTypeFactory getIISAccessAuthenticationTypeFactory();
		
		IISExecutePermissionsTypeFactory getIISExecutePermissionsTypeFactory();
		
		IIISApplicationProtectionTypeFactory getIISApplicationProtectionTypeFactory();
		
		IASCIIFileEncodingTypeFactory getASCIIFileEncodingTypeFactory();
		
		IASCIIUpdatePositionTypeFactory getASCIIUpdatePositionTypeFactory();
		
		IASCIISearchOccurrenceFrequencyTypeFactory getASCIISearchOccurrenceFrequencyTypeFactory();
		
		IASCIISearchReturnPositionTypeFactory getASCIISearchReturnPositionTypeFactory();
		
		IASCIISearchFailureReturnTypeFactory getASCIISearchFailureReturnTypeFactory();
		
		IASCIIAddTextOperationTypeFactory getASCIIAddTextOperationTypeFactory();
		
		IASCIIDeleteTextOperationTypeFactory getASCIIDeleteTextOperationTypeFactory();
		
		IASCIIReplaceTextOperationTypeFactory getASCIIReplaceTextOperationTypeFactory();
		
		/// <summary>
		/// New category factories belong after this getter so that every existing getter keeps its
		/// vtable slot.
		/// </summary>
		IXmlAttributeUpdateOperationTypeFactory getXmlAttributeUpdateOperationTypeFactory();
	}
}

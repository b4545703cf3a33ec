/*
 * Declares one class of public static string fields whose names describe an XML vocabulary: a
 * namespace attribute tag, schema location and namespace names, a root name, element names ending
 * in _NODE, further names without that suffix, and constants for the allowed values of several of
 * those names. Other code refers to a tag or value through the field rather than repeating the
 * text, so every reader shares whatever the field holds at that moment. The fields fall into two
 * runs told apart only by their JavaFlags value. Most tag and attribute names carry 28, while
 * XML_ROOT_NAME and every value constant from DIM_CONDITION_SET_OPERATOR_OR to the end carry 25.
 * The class has no instance fields, so its constructor, clone and ToString members carry none of
 * this data.
 */
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	/// <summary>
	/// ComVisible(false) keeps this type out of the COM view of the assembly, so COM clients cannot
	/// create it or read these fields through COM; managed callers are not affected by this
	/// attribute.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DimSchemaConst 
	{
		/// <summary>
		/// Every field in this class is static, not readonly, and declared without an initializer,
		/// so it reads as null until some code stores a value. A store made anywhere is then seen
		/// by every reader in the same application domain. Each declaration repeats its own
		/// JavaFlags attribute, so a new field should copy the value used by the run it joins,
		/// which is 28 here.
		/// </summary>
		[JavaFlags(28)]
		public static string NAMESPACE_ATTRIBUTE_TAG;
		
		[JavaFlags(28)]
		public static string XSI_SCHEMA_LOCALNAME;
		
		[JavaFlags(28)]
		public static string XSI_SCHEMA_NAMESPACE;
		
		[JavaFlags(28)]
		public static string DIM_SCHEMA_NAMESPACE;
		
		/// <summary>
		/// Unlike every other field before DIM_CONDITION_SET_OPERATOR_OR, this one carries
		/// JavaFlags(25), the value used by the allowed-value constants at the end of the class. If
		/// the field is moved or copied, keep that value, because nothing else in this run has it.
		/// </summary>
		[JavaFlags(25)]
		public static string XML_ROOT_NAME;
		
		/// <summary>
		/// From here to DIM_IIS_APPLICATION_MAPPING_VERBS_VERB_NODE the names are laid out by
		/// section. Each broad name is followed by the names that extend it, for example
		/// DIM_INFO_NODE followed by DIM_INFO_NAME_NODE through DIM_INFO_COMMENTS_NODE. Placing a
		/// new name beside its prefix keeps this layout searchable.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_NODE;
		
		[JavaFlags(28)]
		public static string DIM_NAME_VALUE_PAIR_NAME_NODE;
		
		[JavaFlags(28)]
		public static string DIM_NAME_VALUE_PAIR_VALUE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_NAME_VALUE_PAIR_DESCRIPTION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INFO_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INFO_NAME_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INFO_VERSION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INFO_AUTHOR_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INFO_COMPANY_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INFO_DESCRIPTION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INFO_COMMENTS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_META_INFO_NODE;
		
		[JavaFlags(28)]
		public static string DIM_META_TAG_NODE;
		
		/// <summary>
		/// The condition names are listed in nesting order: the set container, a single set, then
		/// one name per condition kind. Each kind's attribute names and operator values appear
		/// further down under the same prefixes.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_CONDITION_SETS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_CONDITION_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_STRING_COMPARISON_CONDITION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_STRING_COMPARISON_CONDITION_SOURCE_TEXT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_STRING_COMPARISON_CONDITION_COMPARE_TEXT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_TARGET_LANGUAGE_CONDITION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_TARGET_PATH_EXISTS_CONDITION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_TARGET_PLATFORM_COMPARISON_CONDITION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_CONDITION_SET_COMMENTS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_LANGUAGES_NODE;
		
		[JavaFlags(28)]
		public static string DIM_LANGUAGE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_LANGUAGE_COMMENTS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_PLATFORMS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_PLATFORM_NODE;
		
		[JavaFlags(28)]
		public static string DIM_PLATFORM_COMMENTS_NODE;
		
		/// <summary>
		/// The build variable section has a name, test value and description child, but the runtime
		/// variable section that follows declares only its container and item names.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_BUILD_VARIABLES_NODE;
		
		[JavaFlags(28)]
		public static string DIM_BUILD_VARIABLE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_BUILD_VARIABLE_NAME_NODE;
		
		[JavaFlags(28)]
		public static string DIM_BUILD_VARIABLE_TEST_VALUE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_BUILD_VARIABLE_DESCRIPTION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_RUNTIME_VARIABLES_NODE;
		
		[JavaFlags(28)]
		public static string DIM_RUNTIME_VARIABLE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DEPENDENCIES_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DIM_DEPENDENCY_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DIM_DEPENDENCY_MIN_VERSION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_CONFIGURABLE_ENTITIES_NODE;
		
		/// <summary>
		/// This is the only name in the _NODE run that does not end in _NODE. No field named
		/// DIM_CONFIGURATION_SET_NODE exists, so a search for that suffix will not find the
		/// configuration set name.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_CONFIGURATION_SET_CONFIGURATION_SET_NAME;
		
		[JavaFlags(28)]
		public static string DIM_CONFIGURATION_SET_SUPPORTED_LANGUAGES_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SUPPORTED_LANGUAGES_LANGUAGE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_CONFIGURATION_SET_SUPPORTED_PLATFORMS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SUPPORTED_PLATFORMS_PLATFORM_NODE;
		
		/// <summary>
		/// The file system section is the largest _NODE group. It runs from the file system and
		/// file set names through symbolic links, empty directories, dynamic file sources and .NET
		/// assemblies, ending at the installer argument names.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_FILE_SYSTEM_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_SET_OWNER_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_SET_GROUP_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_SOURCE_PATH_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_FILE_ATTRIBUTES_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_REG_FREE_COM_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_VERSION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_COMMENTS_NODE;
		
		/// <summary>
		/// The allowed values for this name are DIM_FILE_ATTRIBUTES_FILE_TYPE_AUTOMATIC, _ASCII and
		/// _BINARY in the JavaFlags(25) run. Their names drop the _NODE suffix, so a search on the
		/// full name of this field will not reach them.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_FILE_ATTRIBUTES_FILE_TYPE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_ATTRIBUTES_UNIX_PERMISSIONS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_ATTRIBUTES_WINDOWS_PERMISSIONS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_REG_FREE_COM_MANIFEST_FILE_SOURCE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_REG_FREE_COM_ASSOCIATED_MODULES_NODE;
		
		[JavaFlags(28)]
		public static string DIM_REG_FREE_COM_ASSOCIATED_MODULES_MODULE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_UNIX_SYMBOLIC_LINK_NODE;
		
		[JavaFlags(28)]
		public static string DIM_UNIX_SYMBOLIC_LINK_NAME_NODE;
		
		[JavaFlags(28)]
		public static string DIM_UNIX_SYMBOLIC_LINK_TARGET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_EMPTY_DIRECTORY_NODE;
		
		[JavaFlags(28)]
		public static string DIM_EMPTY_DIRECTORY_COMMENTS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DYNAMIC_FILE_SOURCE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DYNAMIC_FILE_SOURCE_SOURCE_PATH_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DYNAMIC_FILE_SOURCE_INCLUSION_FILTER_EXPRESSIONS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DYNAMIC_FILE_SOURCE_INCLUSION_FILTER_EXPRESSION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DYNAMIC_FILE_SOURCE_EXCLUSION_FILTER_EXPRESSIONS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DYNAMIC_FILE_SOURCE_EXCLUSION_FILTER_EXPRESSION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DYNAMIC_FILE_SOURCE_FILE_ATTRIBUTES_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DOT_NET_ASSEMBLY_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DOT_NET_ASSEMBLY_ASSEMBLY_INFO_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DOT_NET_ASSEMBLY_INSTALLER_CLASS_INFO_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASSEMBLY_INFO_NAME_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASSEMBLY_INFO_VERSION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASSEMBLY_INFO_PUBLIC_KEY_TOKEN_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INSTALLER_CLASS_INFO_ARGUMENTS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INSTALLER_CLASS_INFO_ARGUMENTS_INSTALL_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INSTALLER_CLASS_INFO_ARGUMENTS_COMMIT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INSTALLER_CLASS_INFO_ARGUMENTS_UNINSTALL_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INSTALLER_CLASS_INFO_ARGUMENTS_ROLLBACK_NODE;
		
		[JavaFlags(28)]
		public static string DIM_INSTALLER_CLASS_INFO_ARGUMENT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DEVICE_DRIVER_NODE;
		
		/// <summary>
		/// The service dependency names nest two levels deep. One branch runs from DEPENDENCIES to
		/// SERVICES to SERVICE, and the other from DEPENDENCIES to LOAD_ORDER_GROUPS to
		/// LOAD_ORDER_GROUP. Each leaf has a matching _NAME field further down.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_DESCRIPTION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_LOAD_ORDER_GROUP_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_DEPENDENCIES_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_ARGUMENTS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_INTERACT_WITH_DESKTOP_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_USER_NAME_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_PASSWORD_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_DEPENDENCIES_SERVICES_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_DEPENDENCIES_LOAD_ORDER_GROUPS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_DEPENDENCIES_SERVICES_SERVICE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_DEPENDENCIES_LOAD_ORDER_GROUPS_LOAD_ORDER_GROUP_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_MIME_TYPE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_PROG_ID_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_PROG_ID_ICON_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_PROG_ID_DESCRIPTION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_VERB_NODE;
		
		/// <summary>
		/// The text-file update names cover the set, its update sequence with install and uninstall
		/// sets, and then the four action kinds (search, add, delete, replace), each with its own
		/// item container and item names.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_ASCII_FILE_UPDATE_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_FILE_UPDATE_SET_FILE_PATH_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_FILE_UPDATE_SET_ASSOCIATED_FILE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_FILE_UPDATE_SET_COMMENT_CHAR_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_FILE_UPDATE_SET_UPDATE_SEQUENCE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_FILE_UPDATE_SET_UPDATE_SEQUENCE_INSTALL_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_FILE_UPDATE_SET_UPDATE_SEQUENCE_UNINSTALL_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_ADD_TEXT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_DELETE_TEXT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_REPLACE_TEXT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_TOKENS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_TOKENS_TOKEN_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_ADD_TEXT_TEXT_ITEMS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_ADD_TEXT_TEXT_ITEMS_TEXT_ITEM_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_DELETE_TEXT_TEXT_ITEM_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_REPLACE_TEXT_OLD_TEXT_ITEM_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_REPLACE_TEXT_NEW_TEXT_ITEMS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_REPLACE_TEXT_NEW_TEXT_ITEMS_TEXT_ITEM_NODE;
		
		[JavaFlags(28)]
		public static string DIM_XML_FILE_UPDATE_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_XML_FILE_UPDATE_SET_FILE_PATH_NODE;
		
		[JavaFlags(28)]
		public static string DIM_XML_FILE_UPDATE_SET_ASSOCIATED_FILE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_XML_FILE_UPDATE_SET_UPDATE_OPERATIONS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_XML_UPDATE_OPERATIONS_XML_ELEMENT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_XML_ELEMENT_XML_ATTRIBUTE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_XML_ELEMENT_ELEMENT_CONTENT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_REGISTRY_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_REGISTRY_DATA_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_REGISTRY_DATA_SET_SOURCE_REG_FILE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ENVIRONMENT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ENVIRONMENT_VARIABLE_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ENVIRONMENT_VARIABLE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ENVIRONMENT_VARIABLE_NAME_NODE;
		
		[JavaFlags(28)]
		public static string DIM_ENVIRONMENT_VARIABLE_VALUE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SECURITY_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SECURITY_UPDATE_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SYSTEM_ACCOUNT_DESCRIPTION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_LSA_PRIVILEGES_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_LSA_PRIVILEGES_PRIVILEGE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_GROUP_ACCOUNT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_GROUP_ACCOUNT_MEMBERS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_GROUP_ACCOUNT_MEMBER_NODE;
		
		[JavaFlags(28)]
		public static string DIM_USER_ACCOUNT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_USER_ACCOUNT_MEMBER_OF_NODE;
		
		[JavaFlags(28)]
		public static string DIM_USER_ACCOUNT_MEMBER_OF_GROUP_NODE;
		
		[JavaFlags(28)]
		public static string DIM_USER_ACCOUNT_HOME_DIRECTORY_NODE;
		
		[JavaFlags(28)]
		public static string DIM_USER_ACCOUNT_LOGON_SCRIPT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_UPDATE_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DATABASE_SERVERS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_DATABASE_SERVERS_SQL_SCRIPT_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_SET_SERVER_DESCRIPTION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_SET_SQL_SCRIPT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_SOURCE_PATH_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_SCRIPT_OPERATIONS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_OPERATIONS_REPLACE_TEXT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_OPERATIONS_REPLACE_TEXT_FIND_TEXT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_OPERATIONS_REPLACE_TEXT_REPLACE_TEXT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WEB_SERVERS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_WEB_SERVERS_IIS_VIRTUAL_DIRECTORY_SET_NODE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_NODE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_TARGET_LOCATION_NODE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_APPLICATION_INFO_NODE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_DEFAULT_DOCUMENTS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_SECURITY_INFO_NODE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_DEFAULT_DOCUMENTS_DOCUMENT_NODE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_SECURITY_ACCOUNT_FOR_ANONYMOUS_ACCESS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_APPLICATION_MAPPING_NODE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_APPLICATION_MAPPING_EXE_PATH_NODE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_APPLICATION_MAPPING_VERBS_NODE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_APPLICATION_MAPPING_VERBS_VERB_NODE;
		
		/// <summary>
		/// From here until the value constants, the names no longer end in _NODE, with
		/// DIM_ASCII_ACTION_ADD_TEXT_POSITION_NODE as the only exception. They follow the same
		/// section order as the _NODE run above, so a section's extra names can be found in the
		/// same relative place.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_UUID;
		
		[JavaFlags(28)]
		public static string DIM_SCHEMA_VERSION;
		
		[JavaFlags(28)]
		public static string DIM_VERSION_MAJOR;
		
		[JavaFlags(28)]
		public static string DIM_VERSION_MINOR;
		
		[JavaFlags(28)]
		public static string DIM_VERSION_BUILD;
		
		[JavaFlags(28)]
		public static string DIM_VERSION_REVISION;
		
		[JavaFlags(28)]
		public static string DIM_CONDITION_ID;
		
		[JavaFlags(28)]
		public static string DIM_CONDITION_SET_ID;

		/// <summary>
		/// The constants that extend this name, DIM_CONDITION_SET_OPERATOR_OR and
		/// DIM_CONDITION_SET_OPERATOR_AND, are declared with JavaFlags(25) in the value run at the
		/// end.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_CONDITION_SET_OPERATOR;
		
		[JavaFlags(28)]
		public static string DIM_STRING_COMPARISON_CONDITION_CASE_SENSITIVE;
		
		/// <summary>
		/// Two value constants extend this name: DIM_STRING_COMPARISON_CONDITION_OPERATOR_EQUAL and
		/// _NOT_EQUAL.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_STRING_COMPARISON_CONDITION_OPERATOR;
		
		[JavaFlags(28)]
		public static string DIM_TARGET_LANGUAGE_CONDITION_LANGUAGE;
		
		[JavaFlags(28)]
		public static string DIM_TARGET_PATH_EXISTS_CONDITION_TARGET_PATH;
		
		[JavaFlags(28)]
		public static string DIM_TARGET_PLATFORM_COMPARISON_CONDITION_PLATFORM;
		
		/// <summary>
		/// Six value constants extend this name, from _EQUAL and _NOT_EQUAL through _GREATER_THAN.
		/// The string comparison operator above has only two values.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_TARGET_PLATFORM_COMPARISON_CONDITION_OPERATOR;
		
		[JavaFlags(28)]
		public static string DIM_LANGUAGE_ID;
		
		[JavaFlags(28)]
		public static string DIM_LANGUAGE_NAME;
		
		[JavaFlags(28)]
		public static string DIM_LANGUAGE_COUNTRY;
		
		[JavaFlags(28)]
		public static string DIM_LANGUAGE_VARIANT;
		
		[JavaFlags(28)]
		public static string DIM_PLATFORM_ID;
		
		/// <summary>
		/// DIM_PLATFORM_OS_MAJOR_VERSION and the three names after it share this prefix but belong
		/// to the same 28 run. The seven value constants DIM_PLATFORM_OS_WINDOWS through
		/// DIM_PLATFORM_OS_OS400 are the ones in the 25 run.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_PLATFORM_OS;
		
		[JavaFlags(28)]
		public static string DIM_PLATFORM_OS_MAJOR_VERSION;
		
		[JavaFlags(28)]
		public static string DIM_PLATFORM_OS_MINOR_VERSION;
		
		[JavaFlags(28)]
		public static string DIM_PLATFORM_OS_BUILD_NUMBER;
		
		[JavaFlags(28)]
		public static string DIM_PLATFORM_OS_SERVICE_PACK;
		
		/// <summary>
		/// Five value constants extend this name in the 25 run: X86, IA64, AMD64, SPARC and PARISC.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_PLATFORM_ARCHITECTURE;
		
		[JavaFlags(28)]
		public static string DIM_PLATFORM_DISPLAYNAME;
		
		[JavaFlags(28)]
		public static string DIM_DEPENDENCY_ID;
		
		[JavaFlags(28)]
		public static string DIM_DEPENDENCY_NAME;
		
		/// <summary>
		/// Only one value constant extends this name, DIM_DEPENDENCY_RELATIONSHIP_REQUIRES.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_DEPENDENCY_RELATIONSHIP;
		
		[JavaFlags(28)]
		public static string DIM_DIM_DEPENDENCY_UUID;
		
		[JavaFlags(28)]
		public static string DIM_CONFIGURATION_SET_UUID;
		
		[JavaFlags(28)]
		public static string DIM_CONFIGURATION_SET_CONDITION_SET;
		
		[JavaFlags(28)]
		public static string DIM_SUPPORTED_LANGUAGES_LANGUAGE_REF;
		
		[JavaFlags(28)]
		public static string DIM_SUPPORTED_PLATFORMS_PLATFORM_REF;
		
		[JavaFlags(28)]
		public static string DIM_ABSTRACT_FILE_SET_TARGET_LOCATION;
		
		[JavaFlags(28)]
		public static string DIM_ABSTRACT_FILE_SET_PERMANENT;
		
		[JavaFlags(28)]
		public static string DIM_ABSTRACT_FILE_SET_SHARED;
		
		[JavaFlags(28)]
		public static string DIM_FILE_UUID;
		
		[JavaFlags(28)]
		public static string DIM_FILE_REF_ID;
		
		/// <summary>
		/// Four value constants extend this name: _NONE, _EXTRACT_AT_BUILD, _SELF_REGISTER and
		/// _REG_FREE.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_FILE_COM_REGISTRATION;
		
		[JavaFlags(28)]
		public static string DIM_FILE_FILE_ATTRIBUTES_USE_EXISTING;
		
		[JavaFlags(28)]
		public static string DIM_UNIX_PERMISSIONS_MODE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_PERMISSIONS_READ_ONLY;

		[JavaFlags(28)]
		public static string DIM_WINDOWS_PERMISSIONS_HIDDEN;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_PERMISSIONS_SYSTEM;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_PERMISSIONS_VITAL;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_PERMISSIONS_ARCHIVE;
		
		[JavaFlags(28)]
		public static string DIM_REG_FREE_COM_USE_REG_FREE_COM;
		
		[JavaFlags(28)]
		public static string DIM_REG_FREE_COM_MANIFEST_FILE_UUID;
		
		[JavaFlags(28)]
		public static string DIM_UNIX_SYMBOLIC_LINK_FORCE_LINK;
		
		[JavaFlags(28)]
		public static string DIM_EMPTY_DIRECTORY_UUID;

		[JavaFlags(28)]
		public static string DIM_EMPTY_DIRECTORY_NAME;

		[JavaFlags(28)]
		public static string DIM_DYNAMIC_FILE_SOURCE_UUID;

		[JavaFlags(28)]
		public static string DIM_DYNAMIC_FILE_SOURCE_INCLUDE_SUB_DIRS;
		
		[JavaFlags(28)]
		public static string DIM_DYNAMIC_FILE_SOURCE_SELF_REGISTER_ALL_FILES;
		
		[JavaFlags(28)]
		public static string DIM_DOT_NET_ASSEMBLY_DOT_NET_ASSEMBLY_FILE;
		
		[JavaFlags(28)]
		public static string DIM_DOT_NET_ASSEMBLY_CONTAINS_INSTALLER_CLASS;
		
		/// <summary>
		/// The three values that go with this name are declared as
		/// DIM_DOT_NET_ASSEMBLY_SCAN_AT_BUILD_DEPENDENCIES_AND_PROPERTIES, _PROPERTIES and _NONE.
		/// They leave out ASSEMBLY_INFO, so they do not share this field's full prefix.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_DOT_NET_ASSEMBLY_ASSEMBLY_INFO_SCAN_AT_BUILD;
		
		[JavaFlags(28)]
		public static string DIM_DOT_NET_ASSEMBLY_ASSEMBLY_INFO_ENABLE_COM_INTEROP;
		
		[JavaFlags(28)]
		public static string DIM_DOT_NET_ASSEMBLY_ASSEMBLY_INFO_PRECOMPILE_ASSEMBLY;
		
		[JavaFlags(28)]
		public static string DIM_DEVICE_DRIVER_INF_FILE;
		
		[JavaFlags(28)]
		public static string DIM_DEVICE_DRIVER_ALWAYS_OVERWRITE_EXISTING;
		
		[JavaFlags(28)]
		public static string DIM_DEVICE_DRIVER_REINSTALL_IF_INSTALLED;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_WINDOWS_SERVICE_FILE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_SERVICE_NAME;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_DISPLAY_NAME;
		
		/// <summary>
		/// Two value constants extend this name: _OWN_PROCESS and _SHARE_PROCESS.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_SERVICE_TYPE;
		
		/// <summary>
		/// Five value constants extend this name: _AUTOMATIC, _ON_DEMAND, _BY_OS_LOADER, _SYSTEM
		/// and _DISABLED.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_START_TYPE;
		
		/// <summary>
		/// The three matching values are named
		/// DIM_WINDOWS_SERVICE_ERROR_CONTROL_LOG_ERROR_AND_RESTART,
		/// _LOG_ERROR_DISPLAY_MESSAGE_CONTINUE and _LOG_ERROR_AND_CONTINUE. They drop the _TYPE
		/// part of this name.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_ERROR_CONTROL_TYPE;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_DEPENDENCIES_SERVICES_SERVICE_NAME;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_SERVICE_DEPENDENCIES_LOAD_ORDER_GROUPS_LOAD_ORDER_GROUP_NAME;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_SET_ASSOCIATED_FILE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_FILE_EXTENSION;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_MIME_TYPE_NAME;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_MIME_TYPE_CLASS_ID;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_PROG_ID_NAME;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_PROG_ID_COM_CLASS;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_PROG_ID_ICON_FILE_PATH;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_PROG_ID_ICON_ICON_INDEX;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_VERB_NAME;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_VERB_COMMAND_SEQUENCE;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_VERB_DISPLAY_NAME;
		
		[JavaFlags(28)]
		public static string DIM_FILE_TYPE_ASSOCIATION_VERB_ARGUMENT;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_FILE_UPDATE_SET_BACKUP_FILE;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_FILE_UPDATE_SET_PERFORM_ON_REINSTALL;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_FILE_UPDATE_SET_REMOVE_FILE_ON_UNINSTALL;
		
		/// <summary>
		/// Seven value constants extend this name, from _USE_SYSTEM through _ISO_8859_1, including
		/// UTF_8, UTF_ASCII and three UTF_16 forms.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_ASCII_FILE_UPDATE_SET_FILE_ENCODING;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_CASE_SENSITIVE;
		
		/// <summary>
		/// Three value constants extend this name: _FIRST, _LAST and _EVERY.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_OCCURRENCE_FREQUENCY;
		
		/// <summary>
		/// Five value constants extend this name. Two are line positions, _START_OF_LINE and
		/// _END_OF_LINE, and three are token positions: _START_OF_FIRST_TOKEN, _START_OF_LAST_TOKEN
		/// and _END_OF_LAST_TOKEN.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_RETURN_POSITION;
		
		/// <summary>
		/// Three value constants extend this name: _START_OF_FILE, _END_OF_FILE and _NO_ACTION.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_RETURN_IF_NOT_FOUND;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_IGNORE_COMMENT_LINES;
		
		/// <summary>
		/// This is the only name after DIM_UUID that ends in _NODE. The values that go with it are
		/// named DIM_ASCII_ACTION_POSITION_END_OF_FILE, _START_OF_FILE and
		/// _AT_LAST_SEARCH_POSITION, without the ADD_TEXT part.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_ADD_TEXT_POSITION_NODE;
		
		/// <summary>
		/// Four value constants extend this name: _ADD_LINE, _ADD_TOKEN, _ADD_COMMENT and
		/// _ADD_COMMENT_LINE. The delete and replace operations that follow each have two values,
		/// one for a line and one for a token.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_ADD_TEXT_OPERATION;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_DELETE_TEXT_OPERATION;
		
		[JavaFlags(28)]
		public static string DIM_ASCII_ACTION_REPLACE_TEXT_OPERATION;
		
		[JavaFlags(28)]
		public static string DIM_XML_FILE_UPDATE_SET_CREATE_ON_INSTALL;
		
		[JavaFlags(28)]
		public static string DIM_XML_FILE_UPDATE_SET_REMOVE_ON_UNINSTALL;
		
		[JavaFlags(28)]
		public static string DIM_XML_UPDATE_OPERATIONS_XML_ELEMENT_XPATH;
		
		[JavaFlags(28)]
		public static string DIM_XML_UPDATE_OPERATIONS_XML_ELEMENT_CREATE_ON_INSTALL;
		
		[JavaFlags(28)]
		public static string DIM_XML_UPDATE_OPERATIONS_XML_ELEMENT_REMOVE_ON_UNINSTALL;
		
		[JavaFlags(28)]
		public static string DIM_XML_ELEMENT_XML_ATTRIBUTE_NAME;
		
		[JavaFlags(28)]
		public static string DIM_XML_ELEMENT_XML_ATTRIBUTE_VALUE;

		/// <summary>
		/// This name and the uninstall name below share the three values
		/// DIM_XML_ELEMENT_XML_ATTRIBUTE_UPDATE_OPERATION_CREATE, _REMOVE and _APPEND. The value
		/// names use UPDATE_OPERATION, so neither field's own name is their prefix.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_XML_ELEMENT_XML_ATTRIBUTE_INSTALL_OPERATION;
		
		[JavaFlags(28)]
		public static string DIM_XML_ELEMENT_XML_ATTRIBUTE_UNINSTALL_OPERATION;
		
		[JavaFlags(28)]
		public static string DIM_WINDOWS_REGISTRY_DATA_SET_ASSOCIATED_FILE;
		
		[JavaFlags(28)]
		public static string DIM_ENVIRONMENT_VARIABLE_SET_PERMANENT;
		
		[JavaFlags(28)]
		public static string DIM_ENVIRONMENT_VARIABLE_SET_ASSOCIATED_FILE;
		
		/// <summary>
		/// Two value constants extend this name: _USER and _SYSTEM.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_ENVIRONMENT_VARIABLE_TYPE;
		
		/// <summary>
		/// Four value constants extend this name: _APPEND, _PREPEND, _REPLACE and _DELETE.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_ENVIRONMENT_VARIABLE_OPERATION;
		
		[JavaFlags(28)]
		public static string DIM_SECURITY_UPDATE_SET_ASSOCIATED_FILE;
		
		[JavaFlags(28)]
		public static string DIM_SYSTEM_ACCOUNT_NAME;
		
		/// <summary>
		/// Two value constants extend this name: _LOCAL_MACHINE and _DOMAIN.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_SYSTEM_ACCOUNT_ACCOUNT_SCOPE;
		
		[JavaFlags(28)]
		public static string DIM_SYSTEM_ACCOUNT_AUTHORITY;
		
		/// <summary>
		/// Twenty-eight value constants extend this name in the 25 run. Four end in LOGON_RIGHT and
		/// the other twenty-four end in PRIVILEGE.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE;
		
		[JavaFlags(28)]
		public static string DIM_GROUP_ACCOUNT_MEMBER_NAME;
		
		[JavaFlags(28)]
		public static string DIM_USER_ACCOUNT_FULL_NAME;
		
		[JavaFlags(28)]
		public static string DIM_USER_ACCOUNT_PASSWORD;
		
		[JavaFlags(28)]
		public static string DIM_USER_ACCOUNT_DISABLED;
		
		[JavaFlags(28)]
		public static string DIM_USER_ACCOUNT_PASSWORD_CHANGE_REQUIRED;
		
		[JavaFlags(28)]
		public static string DIM_USER_ACCOUNT_MEMBER_OF_GROUP_NAME;
		
		/// <summary>
		/// The two matching values are
		/// DIM_WINDOWS_LSA_PRIVILEGE_UPDATE_UPDATE_OPERATION_ADD_PRIVILEGES and _REMOVE_PRIVILEGES.
		/// They repeat UPDATE and leave out OPERATION_TYPE, so a prefix search from this name does
		/// not find them.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_UPDATE_OPERATION_TYPE;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_SET_SQL_SCRIPT_UUID;
		
		/// <summary>
		/// Three value constants extend this name: _NEXT_SCRIPT, _NEXT_LINE and _ABORT.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_SET_SQL_SCRIPT_ERROR_HANDLING;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_SET_SQL_SCRIPT_EXECUTE_ON_INSTALL;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_SET_SQL_SCRIPT_EXECUTE_ON_UNINSTALL;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_SET_SQL_SCRIPT_EXECUTE_ON_ROLLBACK;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_SET_SQL_SCRIPT_EXECUTE_ON_LOGIN;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_SET_SQL_SCRIPT_SCHEMA_VERSION;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_OPERATIONS_REPLACE_TEXT_ID;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_OPERATIONS_REPLACE_TEXT_MATCH_CASE;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_OPERATIONS_REPLACE_TEXT_MATCH_WHOLE_WORD_ONLY;
		
		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_OPERATIONS_REPLACE_TEXT_PRESERVE_CASE;

		[JavaFlags(28)]
		public static string DIM_SQL_SCRIPT_OPERATIONS_REPLACE_TEXT_REPLACE_ONCE_ONLY;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_NAME;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_ALLOW_SCRIPT_SOURCE_ACCESS;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_ALLOW_READ_ACCESS;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_ALLOW_WRITE_ACCESS;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_ALLOW_DIRECTORY_BROWSING;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_LOG_VISITS;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_INDEX_THIS_RESOURCE;
		
		/// <summary>
		/// Three value constants extend this name: _NONE, _SCRIPTS_ONLY and
		/// _SCRIPTS_AND_EXECUTABLES. The app protection name below likewise has three: _LOW,
		/// _MEDIUM and _HIGH.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_APPLICATION_INFO_EXECUTE_PERMISSIONS;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_APPLICATION_INFO_APP_PROTECTION;
		
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_SECURITY_INFO_ALLOW_ANONYMOUS_ACCESS;
		
		/// <summary>
		/// The four matching values are named DIM_IIS_SECURITY_INFO_ACCESS_AUTHENTICATION_NONE,
		/// _INTEGRATED_WINDOWS, _BASIC and _BASIC_AND_INTEGRATED_WINDOWS. They drop
		/// VIRTUAL_DIRECTORY and _TYPE from this name.
		/// </summary>
		[JavaFlags(28)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_SECURITY_INFO_ACCESS_AUTHENTICATION_TYPE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_DEFAULT_DOCUMENTS_DOCUMENT_NAME;
		
		[JavaFlags(28)]
		public static string DIM_IIS_SECURITY_ACCOUNT_FOR_ANONYMOUS_ACCESS_NAME;

		[JavaFlags(28)]
		public static string DIM_IIS_SECURITY_ACCOUNT_FOR_ANONYMOUS_ACCESS_PASSWORD;
		
		[JavaFlags(28)]
		public static string DIM_IIS_APPLICATION_MAPPING_EXTENSION;
		
		[JavaFlags(28)]
		public static string DIM_IIS_APPLICATION_MAPPING_SCRIPT_ENGINE;
		
		[JavaFlags(28)]
		public static string DIM_IIS_APPLICATION_MAPPING_CHECK_FILE_EXISTS;
		
		[JavaFlags(28)]
		public static string DIM_IIS_APPLICATION_MAPPING_SESSION_TIME_OUT;
		
		[JavaFlags(28)]
		public static string DIM_IIS_APPLICATION_MAPPING_APS_SCRIPT_TIME_OUT;
		
		[JavaFlags(28)]
		public static string DIM_IIS_APPLICATION_MAPPING_VERBS_ALLOW_ALL_VERBS;
		
		[JavaFlags(28)]
		public static string DIM_IIS_APPLICATION_MAPPING_VERB_NAME;
		
		/// <summary>
		/// Every field from here to the end carries JavaFlags(25) and holds one allowed value for a
		/// name declared earlier. The groups appear in the same section order as their names, from
		/// condition set operators to IIS authentication.
		/// </summary>
		[JavaFlags(25)]
		public static string DIM_CONDITION_SET_OPERATOR_OR;
		
		[JavaFlags(25)]
		public static string DIM_CONDITION_SET_OPERATOR_AND;
		
		[JavaFlags(25)]
		public static string DIM_TARGET_PLATFORM_COMPARISON_CONDITION_OPERATOR_EQUAL;
		
		[JavaFlags(25)]
		public static string DIM_TARGET_PLATFORM_COMPARISON_CONDITION_OPERATOR_NOT_EQUAL;
		
		[JavaFlags(25)]
		public static string DIM_TARGET_PLATFORM_COMPARISON_CONDITION_OPERATOR_GREATER_THAN_OR_EQUAL_TO;
		
		[JavaFlags(25)]
		public static string DIM_TARGET_PLATFORM_COMPARISON_CONDITION_OPERATOR_LESS_THAN_OR_EQUAL_TO;
		
		[JavaFlags(25)]
		public static string DIM_TARGET_PLATFORM_COMPARISON_CONDITION_OPERATOR_LESS_THAN;
		
		[JavaFlags(25)]
		public static string DIM_TARGET_PLATFORM_COMPARISON_CONDITION_OPERATOR_GREATER_THAN;
		
		[JavaFlags(25)]
		public static string DIM_STRING_COMPARISON_CONDITION_OPERATOR_EQUAL;
		
		[JavaFlags(25)]
		public static string DIM_STRING_COMPARISON_CONDITION_OPERATOR_NOT_EQUAL;
		
		[JavaFlags(25)]
		public static string DIM_PLATFORM_OS_WINDOWS;
		
		[JavaFlags(25)]
		public static string DIM_PLATFORM_OS_LINUX;
		
		[JavaFlags(25)]
		public static string DIM_PLATFORM_OS_HPUX;
		
		[JavaFlags(25)]
		public static string DIM_PLATFORM_OS_SOLARIS;
		
		[JavaFlags(25)]
		public static string DIM_PLATFORM_OS_AIX;

		[JavaFlags(25)]
		public static string DIM_PLATFORM_OS_MACOS;
		
		[JavaFlags(25)]
		public static string DIM_PLATFORM_OS_OS400;
		
		[JavaFlags(25)]
		public static string DIM_PLATFORM_ARCHITECTURE_X86;
		
		[JavaFlags(25)]
		public static string DIM_PLATFORM_ARCHITECTURE_IA64;
		
		[JavaFlags(25)]
		public static string DIM_PLATFORM_ARCHITECTURE_AMD64;
		
		[JavaFlags(25)]
		public static string DIM_PLATFORM_ARCHITECTURE_SPARC;
		
		[JavaFlags(25)]
		public static string DIM_PLATFORM_ARCHITECTURE_PARISC;
		
		[JavaFlags(25)]
		public static string DIM_DEPENDENCY_RELATIONSHIP_REQUIRES;
		
		[JavaFlags(25)]
		public static string DIM_FILE_COM_REGISTRATION_NONE;
		
		[JavaFlags(25)]
		public static string DIM_FILE_COM_REGISTRATION_EXTRACT_AT_BUILD;
		
		[JavaFlags(25)]
		public static string DIM_FILE_COM_REGISTRATION_SELF_REGISTER;
		
		[JavaFlags(25)]
		public static string DIM_FILE_COM_REGISTRATION_REG_FREE;
		
		[JavaFlags(25)]
		public static string DIM_FILE_ATTRIBUTES_FILE_TYPE_AUTOMATIC;
		
		[JavaFlags(25)]
		public static string DIM_FILE_ATTRIBUTES_FILE_TYPE_ASCII;
		
		[JavaFlags(25)]
		public static string DIM_FILE_ATTRIBUTES_FILE_TYPE_BINARY;
		
		[JavaFlags(25)]
		public static string DIM_DOT_NET_ASSEMBLY_SCAN_AT_BUILD_DEPENDENCIES_AND_PROPERTIES;
		
		[JavaFlags(25)]
		public static string DIM_DOT_NET_ASSEMBLY_SCAN_AT_BUILD_PROPERTIES;
		
		[JavaFlags(25)]
		public static string DIM_DOT_NET_ASSEMBLY_SCAN_AT_BUILD_NONE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_START_TYPE_AUTOMATIC;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_START_TYPE_ON_DEMAND;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_START_TYPE_BY_OS_LOADER;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_START_TYPE_SYSTEM;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_START_TYPE_DISABLED;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_SERVICE_TYPE_OWN_PROCESS;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_SERVICE_TYPE_SHARE_PROCESS;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_ERROR_CONTROL_LOG_ERROR_AND_RESTART;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_ERROR_CONTROL_LOG_ERROR_DISPLAY_MESSAGE_CONTINUE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_ERROR_CONTROL_LOG_ERROR_AND_CONTINUE;
		
		/// <summary>
		/// No earlier name field shares the DEPENDENCY_TYPE part of these two values. The nearest
		/// names are the service and load-order-group dependency nodes.
		/// </summary>
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_DEPENDENCIES_DEPENDENCY_TYPE_SERVICE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_SERVICE_DEPENDENCIES_DEPENDENCY_TYPE_LOAD_ORDER_GROUP;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_FILE_UPDATE_SET_FILE_ENCODING_USE_SYSTEM;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_FILE_UPDATE_SET_FILE_ENCODING_UTF_8;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_FILE_UPDATE_SET_FILE_ENCODING_UTF_ASCII;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_FILE_UPDATE_SET_FILE_ENCODING_UTF_16;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_FILE_UPDATE_SET_FILE_ENCODING_UTF_16BE;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_FILE_UPDATE_SET_FILE_ENCODING_UTF_16LE;

		[JavaFlags(25)]
		public static string DIM_ASCII_FILE_UPDATE_SET_FILE_ENCODING_ISO_8859_1;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_POSITION_END_OF_FILE;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_POSITION_START_OF_FILE;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_POSITION_AT_LAST_SEARCH_POSITION;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_OCCURRENCE_FREQUENCY_FIRST;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_OCCURRENCE_FREQUENCY_LAST;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_OCCURRENCE_FREQUENCY_EVERY;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_RETURN_POSITION_START_OF_LINE;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_RETURN_POSITION_END_OF_LINE;

		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_RETURN_POSITION_START_OF_FIRST_TOKEN;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_RETURN_POSITION_START_OF_LAST_TOKEN;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_RETURN_POSITION_END_OF_LAST_TOKEN;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_RETURN_IF_NOT_FOUND_START_OF_FILE;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_RETURN_IF_NOT_FOUND_END_OF_FILE;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_SEARCH_TEXT_RETURN_IF_NOT_FOUND_NO_ACTION;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_ADD_TEXT_OPERATION_ADD_LINE;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_ADD_TEXT_OPERATION_ADD_TOKEN;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_ADD_TEXT_OPERATION_ADD_COMMENT;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_ADD_TEXT_OPERATION_ADD_COMMENT_LINE;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_DELETE_TEXT_OPERATION_DELETE_LINE;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_DELETE_TEXT_OPERATION_DELETE_TOKEN;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_REPLACE_TEXT_OPERATION_REPLACE_LINE;
		
		[JavaFlags(25)]
		public static string DIM_ASCII_ACTION_REPLACE_TEXT_OPERATION_REPLACE_TOKEN;
		
		[JavaFlags(25)]
		public static string DIM_XML_ELEMENT_XML_ATTRIBUTE_UPDATE_OPERATION_CREATE;
		
		[JavaFlags(25)]
		public static string DIM_XML_ELEMENT_XML_ATTRIBUTE_UPDATE_OPERATION_REMOVE;
		
		[JavaFlags(25)]
		public static string DIM_XML_ELEMENT_XML_ATTRIBUTE_UPDATE_OPERATION_APPEND;
		
		[JavaFlags(25)]
		public static string DIM_ENVIRONMENT_VARIABLE_TYPE_USER;
		
		[JavaFlags(25)]
		public static string DIM_ENVIRONMENT_VARIABLE_TYPE_SYSTEM;
		
		[JavaFlags(25)]
		public static string DIM_ENVIRONMENT_VARIABLE_OPERATION_APPEND;
		
		[JavaFlags(25)]
		public static string DIM_ENVIRONMENT_VARIABLE_OPERATION_PREPEND;
		
		[JavaFlags(25)]
		public static string DIM_ENVIRONMENT_VARIABLE_OPERATION_REPLACE;
		
		[JavaFlags(25)]
		public static string DIM_ENVIRONMENT_VARIABLE_OPERATION_DELETE;
		
		[JavaFlags(25)]
		public static string DIM_SYSTEM_ACCOUNT_ACCOUNT_SCOPE_LOCAL_MACHINE;
		
		[JavaFlags(25)]
		public static string DIM_SYSTEM_ACCOUNT_ACCOUNT_SCOPE_DOMAIN;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_INTERACTIVE_LOGON_RIGHT;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_NETWORK_LOGON_RIGHT;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_BATCH_LOGON_RIGHT;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_SERVICE_LOGON_RIGHT;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_CREATE_TOKEN_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_ASSIGN_PRIMARY_TOKEN_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_LOCK_MEMORY_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_INCREASE_QUOTA_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_UNSOLICITED_INPUT_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_MACHINE_ACCOUNT_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_TCB_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_SECURITY_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_TAKE_OWNERSHIP_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_LOAD_DRIVER_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_SYSTEM_PROFILE_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_SYSTEMTIME_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_PROFILE_SINGLE_PROCESS_PRIVILEGE;

		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_INCREASE_BASE_PRIORITY_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_CREATE_PAGEFILE_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_CREATE_PERMANENT_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_BACKUP_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_RESTORE_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_SHUTDOWN_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_DEBUG_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_AUDIT_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_SYSTEM_ENVIRONMENT_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_CHANGE_NOTIFY_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_TYPE_REMOTE_SHUTDOWN_PRIVILEGE;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_UPDATE_UPDATE_OPERATION_ADD_PRIVILEGES;
		
		[JavaFlags(25)]
		public static string DIM_WINDOWS_LSA_PRIVILEGE_UPDATE_UPDATE_OPERATION_REMOVE_PRIVILEGES;
		
		[JavaFlags(25)]
		public static string DIM_SQL_SCRIPT_SET_SQL_SCRIPT_ERROR_HANDLING_NEXT_SCRIPT;
		
		[JavaFlags(25)]
		public static string DIM_SQL_SCRIPT_SET_SQL_SCRIPT_ERROR_HANDLING_NEXT_LINE;
		
		[JavaFlags(25)]
		public static string DIM_SQL_SCRIPT_SET_SQL_SCRIPT_ERROR_HANDLING_ABORT;
		
		[JavaFlags(25)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_APPLICATION_INFO_EXECUTE_PERMISSIONS_NONE;
		
		[JavaFlags(25)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_APPLICATION_INFO_EXECUTE_PERMISSIONS_SCRIPTS_ONLY;
		
		[JavaFlags(25)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_APPLICATION_INFO_EXECUTE_PERMISSIONS_SCRIPTS_AND_EXECUTABLES;
		
		[JavaFlags(25)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_APPLICATION_INFO_APP_PROTECTION_LOW;
		
		[JavaFlags(25)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_APPLICATION_INFO_APP_PROTECTION_MEDIUM;
		
		[JavaFlags(25)]
		public static string DIM_IIS_VIRTUAL_DIRECTORY_APPLICATION_INFO_APP_PROTECTION_HIGH;
		
		[JavaFlags(25)]
		public static string DIM_IIS_SECURITY_INFO_ACCESS_AUTHENTICATION_NONE;
		
		[JavaFlags(25)]
		public static string DIM_IIS_SECURITY_INFO_ACCESS_AUTHENTICATION_INTEGRATED_WINDOWS;
		
		[JavaFlags(25)]
		public static string DIM_IIS_SECURITY_INFO_ACCESS_AUTHENTICATION_BASIC;
		
		[JavaFlags(25)]
		public static string DIM_IIS_SECURITY_INFO_ACCESS_AUTHENTICATION_BASIC_AND_INTEGRATED_WINDOWS;
		
		/// <summary>
		/// The constructor does nothing because the class keeps no instance state. All fields are
		/// static, so an instance is not needed to read them, and a new instance does not reset
		/// them.
		/// </summary>
		public DimSchemaConst()
		{
		}
		
		/// <summary>
		/// Declared public and virtual with the same signature as Object.MemberwiseClone, this
		/// method hides the protected base member and lets outside callers make a copy. The
		/// JavaThrownExceptions attribute lists java/lang/CloneNotSupportedException as the
		/// exception the method declares.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
		public virtual object MemberwiseClone()
		{
			// This runs before the copy is made and its return value is discarded. If it throws,
			// base.MemberwiseClone is never reached and no copy is returned.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Object.MemberwiseClone makes a shallow copy of the same runtime type. This class has
			// no instance fields, so the copy carries no data, and the static string fields stay
			// shared between the original and the copy.
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// The override replaces Object.ToString for this class and its subclasses. Any subclass
		/// that overrides it again will bypass this delegation.
		/// </summary>
		[JavaFlags(32769)]
		public override string ToString()
		{
			// The returned text comes entirely from ObjectImpl.jloToString. This class adds
			// nothing to it, since it has no instance state to describe.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}

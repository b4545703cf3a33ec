/*
 * Implements an MSBuild task that checks and normalises its input properties, initialises COM, and
 * runs a project build through an IsCoCreator helper. Execute calls ValidateOptions first: the
 * Validate methods resolve paths and fill the m_d and m_vec collections, which later steps read
 * through ResolveProjectOutputGroup and GetPathVariable. The COM session and the helper are
 * released in a finally block, so they are cleaned up even when the build fails or throws. All
 * logging goes through Note, Msg, Warn and Error, and the last two also keep warning and error
 * counts. Two native structs pass pointer copies on to Module1.
 */
using NativeStandard;
using IsCoCreate;
using System;
using System.Collections.Generic;
using Microsoft.VisualC;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Microsoft.Win32;
using System.IO;

namespace NativeStandard {
/// <summary>
/// Has no managed fields, so Assign works only through the raw pointers it is given, which must
/// point at valid cells.
/// </summary>
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct NativeCell {
[SpecialName]
public unsafe static void Assign(NativeCell* target, NativeCell* source) {
Module1.AssignCell(target, source);
}
}
/// <summary>
/// Relocate hands both pointers to Module1.RelocateBuffer unchanged, so the caller must supply
/// valid target and source buffers.
/// </summary>
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct NativeBuffer {
[SpecialName]
public unsafe static void Relocate(NativeBuffer* target, NativeBuffer* source) {
Module1.RelocateBuffer(target, source);
}
}
}
namespace IsCoCreate {
public partial class IsCoCreator : IDisposable {
/// <summary>
/// Created empty in the constructor; readonly means the dictionary reference can never be replaced,
/// although entries can still change.
/// </summary>
protected readonly Dictionary<string, int> m_dModules;
protected string m_strBasePath;
/// <summary>
/// Stores the base path without checking it. Execute passes MinoNexPath, which ValidateMinoNexPath
/// has already resolved by then.
/// </summary>
public IsCoCreator(string strBasePath) {
m_dModules = new Dictionary<string, int>();
m_strBasePath = strBasePath;
}
/// <summary>
/// ReleaseModules runs only when disposing is true, so a call with false does nothing.
/// </summary>
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
if (disposing) {
ReleaseModules();
}
}
public void Dispose() {
Dispose(true);
GC.SuppressFinalize(this);
}
}
}
namespace Dalmevo.MinoNex.Tasks
{
public partial class MinoNex : Task, IDisposable
{
protected string m_strMinoNexPath;
protected string m_strProject;
protected string m_strProductConfig;
protected string m_strReleaseConfig;
protected string m_strOutDir;
protected string m_strBuildName;
protected string[] m_arrMergeModulePaths;
protected string[] m_arrReleaseFlags;
protected ITaskItem[] m_arrPathVariables;
protected ITaskItem[] m_arrPreprocessorDefines;
protected ITaskItem[] m_arrPropertyOverrides;
protected ITaskItem[] m_arrProjectOutputs;
protected string m_strBuildType;
/// <summary>
/// Each flag has an Overridden partner. The write-only setters set both, so later code can tell an
/// explicit false from the default false.
/// </summary>
protected bool m_bCompressed;
protected bool m_bCompressedOverridden;
protected bool m_bSetupExe;
protected bool m_bSetupExeOverridden;
protected string m_strMsiValidator;
protected string m_strMsiVersion;
protected string m_strDotNetFrameworkVersion;
protected string m_strDotNetPath;
protected string m_strProductVersion;
protected bool m_bRunUpgradeValidation;
protected bool m_bStopOnError;
protected string m_strDisk1Folder;
protected bool m_bFullIDE;
protected string m_strRegAsm;
protected string m_strInstallUtilLib;
/// <summary>
/// The derived collections from here down are recreated on every validation run, so a second
/// Execute starts with fresh contents.
/// </summary>
protected Dictionary<string, string> m_dPathVariables;
protected string m_strReleaseFlags;
protected List<string> m_vecMergeModulePaths;
protected Dictionary<string, string> m_dPreprocessor;
protected Dictionary<string, string> m_dPropertyOverrides;
/// <summary>
/// Maps project name to output-group name to items. A project listed only without a group maps to
/// null rather than to an empty dictionary.
/// </summary>
protected Dictionary<string, Dictionary<string, List<ITaskItem>>> m_dProjectOutputGroups;
protected bool m_bIsExpress;
protected int m_lWarningCount;
protected int m_lErrorCount;
protected IsCoCreator m_Is;
/// <summary>
/// Pointer to a native build event. Dispose releases it through ReleaseBuildEvent.
/// </summary>
protected unsafe CTaskBuildEvent* m_pTbe;

[return: MarshalAs(UnmanagedType.U1)]
public override unsafe bool Execute()
{
	// Validation runs before CoInitialize, so invalid options return false without opening a COM
	// session.
	if (!ValidateOptions())
	{
		return false;
	}
	// The CoInitialize parameter is reserved, so it is passed as 0.
	Module1.CoInitialize(0);
	m_Is = new IsCoCreator(MinoNexPath);
	try
	{
		if (!BuildProject())
		{
			return false;
		}
	}
	finally
	{
		// The helper is disposed before CoUninitialize so that it releases its COM work while COM
		// is still initialised on this thread.
		if (m_Is != null)
		{
			m_Is.Dispose();
		}
		Module1.CoUninitialize();
	}
	return true;
}

public string MinoNexPath
{
	get
	{
		return m_strMinoNexPath;
	}
	set
	{
		m_strMinoNexPath = value;
	}
}

/// <summary>
/// MSBuild itself fails the task before Execute runs if Project or ReleaseConfiguration is not
/// given.
/// </summary>
[Required]
public string Project
{
	get
	{
		return m_strProject;
	}
	set
	{
		m_strProject = value;
	}
}

public string ProductConfiguration
{
	get
	{
		return m_strProductConfig;
	}
	set
	{
		m_strProductConfig = value;
	}
}

[Required]
public string ReleaseConfiguration
{
	get
	{
		return m_strReleaseConfig;
	}
	set
	{
		m_strReleaseConfig = value;
	}
}

public string OutDir
{
	get
	{
		return m_strOutDir;
	}
	set
	{
		m_strOutDir = value;
	}
}

public string BuildName
{
	get
	{
		return m_strBuildName;
	}
	set
	{
		m_strBuildName = value;
	}
}

public string[] MergeModulePath
{
	get
	{
		return m_arrMergeModulePaths;
	}
	set
	{
		m_arrMergeModulePaths = value;
	}
}

public string[] ReleaseFlags
{
	get
	{
		return m_arrReleaseFlags;
	}
	set
	{
		m_arrReleaseFlags = value;
	}
}

public ITaskItem[] PathVariables
{
	get
	{
		return m_arrPathVariables;
	}
	set
	{
		m_arrPathVariables = value;
	}
}

public ITaskItem[] PreprocessorDefines
{
	get
	{
		return m_arrPreprocessorDefines;
	}
	set
	{
		m_arrPreprocessorDefines = value;
	}
}

public ITaskItem[] PropertyOverrides
{
	get
	{
		return m_arrPropertyOverrides;
	}
	set
	{
		m_arrPropertyOverrides = value;
	}
}

public ITaskItem[] OutputGroups
{
	get
	{
		return m_arrProjectOutputs;
	}
	set
	{
		m_arrProjectOutputs = value;
	}
}

public string Build
{
	get
	{
		return m_strBuildType;
	}
	set
	{
		m_strBuildType = value;
	}
}

/// <summary>
/// Write-only. The value can be read back only through m_bCompressed together with
/// m_bCompressedOverridden.
/// </summary>
public bool BuildCompressed
{
	[param: MarshalAs(UnmanagedType.U1)]
	set
	{
		m_bCompressed = value;
		m_bCompressedOverridden = true;
	}
}

public bool BuildSetupExe
{
	[param: MarshalAs(UnmanagedType.U1)]
	set
	{
		m_bSetupExe = value;
		m_bSetupExeOverridden = true;
	}
}

public string MsiVersion
{
	get
	{
		return m_strMsiVersion;
	}
	set
	{
		m_strMsiVersion = value;
	}
}

public string DotNetFrameworkVersion
{
	get
	{
		return m_strDotNetFrameworkVersion;
	}
	set
	{
		m_strDotNetFrameworkVersion = value;
	}
}

public string DotNetUtilPath
{
	get
	{
		return m_strDotNetPath;
	}
	set
	{
		m_strDotNetPath = value;
	}
}

public string ProductVersion
{
	get
	{
		return m_strProductVersion;
	}
	set
	{
		m_strProductVersion = value;
	}
}

public string RunMsiValidator
{
	get
	{
		return m_strMsiValidator;
	}
	set
	{
		m_strMsiValidator = value;
	}
}

public bool RunUpgradeValidation
{
	[return: MarshalAs(UnmanagedType.U1)]
	get
	{
		return m_bRunUpgradeValidation;
	}
	[param: MarshalAs(UnmanagedType.U1)]
	set
	{
		m_bRunUpgradeValidation = value;
	}
}

public bool StopOnFirstError
{
	[return: MarshalAs(UnmanagedType.U1)]
	get
	{
		return m_bStopOnError;
	}
	[param: MarshalAs(UnmanagedType.U1)]
	set
	{
		m_bStopOnError = value;
	}
}

/// <summary>
/// MSBuild reads this as a task output after Execute returns.
/// </summary>
[Output]
public string Disk1Folder
{
	get
	{
		return m_strDisk1Folder;
	}
	set
	{
		m_strDisk1Folder = value;
	}
}

public unsafe void Note(char* message)
{
	// new string(char*) copies characters up to the first null terminator. Note overloads log at
	// Low importance.
	base.Log.LogMessage(MessageImportance.Low, new string(message), new object[0]);
}

public void Note(int message, params object[] args)
{
	// The int overloads load a format string by message id through LoadStringA and fill it from
	// args.
	base.Log.LogMessage(MessageImportance.Low, LoadStringA((uint)message), args);
}

public unsafe void Msg(char* message)
{
	base.Log.LogMessage(new string(message), new object[0]);
}

public void Msg(int message, params object[] args)
{
	base.Log.LogMessage(LoadStringA((uint)message), args);
}

public unsafe void Warn(char* message)
{
	// The counter is incremented before logging, so every Warn is counted whatever the logger
	// does.
	m_lWarningCount++;
	base.Log.LogWarning(new string(message), new object[0]);
}

public void Warn(int message, params object[] args)
{
	m_lWarningCount++;
	base.Log.LogWarning(LoadStringA((uint)message), args);
}

public unsafe void Error(char* message)
{
	m_lErrorCount++;
	base.Log.LogError(new string(message), new object[0]);
}

public void Error(int message, params object[] args)
{
	m_lErrorCount++;
	base.Log.LogError(LoadStringA((uint)message), args);
}

/// <summary>
/// Unknown project: logs an error and returns null. Known project whose group is absent, or a
/// project registered without groups: logs a note and returns an empty list. Example: with Name=App
/// and OutputGroup=Bin items, ("App","Bin") returns those items, ("App","Docs") returns an empty
/// list and ("Lib","Bin") returns null.
/// </summary>
public List<ITaskItem> ResolveProjectOutputGroup(string strProject, string strGroup)
{
	if (!m_dProjectOutputGroups.ContainsKey(strProject))
	{
		Error(119, new object[]
		{
			strProject,
			strGroup
		});
		return null;
	}
	Dictionary<string, List<ITaskItem>> dictionary = m_dProjectOutputGroups[strProject];
	if (dictionary != null && dictionary.ContainsKey(strGroup))
	{
		if (dictionary[strGroup] != null)
		{
			// Returns the stored list itself, so a caller that adds to it changes what later calls
			// see.
			return dictionary[strGroup];
		}
		return new List<ITaskItem>();
	}
	else
	{
		Note(120, new object[]
		{
			strProject,
			strGroup
		});
		return new List<ITaskItem>();
	}
}

/// <summary>
/// Reads the dictionary built by ValidatePathVariables, so it must be called after validation. An
/// undefined variable gives null.
/// </summary>
public string GetPathVariable(string strPathVariable)
{
	if (m_dPathVariables.ContainsKey(strPathVariable))
	{
		return m_dPathVariables[strPathVariable];
	}
	return null;
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidateOptions()
{
	// Every check runs, with no early exit, so one run reports all bad options. Some checks log
	// their own errors and are only counted here.
	bool result = true;
	if (!ValidateMinoNexPath())
	{
		Error(101, new object[]
		{
			MinoNexPath
		});
		result = false;
	}
	if (!ValidateProjectFile())
	{
		Error(102, new object[]
		{
			Project
		});
		result = false;
	}
	if (!ValidateOutDir())
	{
		Error(103, new object[]
		{
			OutDir
		});
		result = false;
	}
	if (!ValidateMergeModulePaths())
	{
		Error(104, new object[0]);
		result = false;
	}
	if (!ValidateReleaseFlags())
	{
		result = false;
	}
	if (!ValidatePathVariables())
	{
		result = false;
	}
	if (!ValidatePreprocessorDefines())
	{
		result = false;
	}
	if (!ValidatePropertyOverrides())
	{
		result = false;
	}
	if (!ValidateOutputGroups())
	{
		result = false;
	}
	if (!ValidateBuildType())
	{
		Error(105, new object[]
		{
			Build
		});
		result = false;
	}
	if (!ValidateMsiValidator())
	{
		Error(106, new object[]
		{
			RunMsiValidator
		});
		result = false;
	}
	return result;
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidateMinoNexPath()
{
	// Search order when no path is given: first the registry install location plus "System", then
	// each PATH entry in order. The first folder that VerifyMinoNexPath accepts is stored in
	// MinoNexPath.
	if (string.IsNullOrEmpty(MinoNexPath))
	{
		// The using block also covers a null key, because disposal is skipped for null.
		using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\MinoNex\\14.0\\Professional"))
		if (registryKey != null)
		{
			string installLocation = registryKey.GetValue("Install Location") as string;
			if (!string.IsNullOrEmpty(installLocation))
			{
				installLocation = Path.Combine(installLocation, "System");
				if (VerifyMinoNexPath(installLocation))
				{
					MinoNexPath = installLocation;
					return true;
				}
			}
		}
		string environmentVariable = Environment.GetEnvironmentVariable("PATH");
		if (string.IsNullOrEmpty(environmentVariable))
		{
			return false;
		}
		string[] entries = environmentVariable.Split(new char[]
		{
			Path.PathSeparator
		});
		for (int i = 0; i < entries.Length; i++)
		{
			string pathEntry = entries[i];
			if (!string.IsNullOrEmpty(pathEntry) && VerifyMinoNexPath(pathEntry))
			{
				MinoNexPath = pathEntry;
				return true;
			}
		}
		return false;
	}
	// A path that was supplied explicitly is checked, but no other location is searched.
	return VerifyMinoNexPath(MinoNexPath);
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidateProjectFile()
{
	if (string.IsNullOrEmpty(Project))
	{
		return false;
	}
	// Project is rewritten to an absolute path based on the current directory before the existence
	// check. It stays rewritten even when the file is missing.
	Project = Path.GetFullPath(Project);
	return File.Exists(Project);
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidateOutDir()
{
	// Accepts an empty value, an existing directory, or a value that starts with '<' and contains
	// '>'. For example "<Var>\Out" passes without any directory check.
	return string.IsNullOrEmpty(OutDir) || Directory.Exists(OutDir) || (OutDir[0] == '<' && OutDir.Contains(">"));
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidateMergeModulePaths()
{
	// Only directories that exist are copied here, in input order. A missing one is warned about,
	// yet it still makes ValidateOptions fail.
	this.m_vecMergeModulePaths = new List<string>();
	if (this.MergeModulePath == null)
	{
		return true;
	}
	bool result = true;
	for (int i = 0; i < this.MergeModulePath.GetLength(0); i++)
	{
		string path = this.MergeModulePath[i];
		if (!Directory.Exists(path))
		{
			result = false;
			this.Warn(107, new object[]
			{
				path
			});
		}
		else
		{
			this.m_vecMergeModulePaths.Add(path);
		}
	}
	return result;
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidateReleaseFlags()
{
	this.m_strReleaseFlags = "";
	if (this.ReleaseFlags == null)
	{
		return true;
	}
	bool result = true;
	for (int i = 0; i < this.ReleaseFlags.GetLength(0); i++)
	{
		string flag = this.ReleaseFlags[i];
		// Only a space character is rejected. Offending flags are still included in the joined
		// result.
		if (flag.IndexOf(" ") >= 0)
		{
			result = false;
			this.Error(108, new object[]
			{
				flag
			});
		}
	}
	// Example: {"A","B"} becomes "A;B".
	this.m_strReleaseFlags = string.Join(";", this.ReleaseFlags);
	return result;
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidatePathVariables()
{
	this.m_dPathVariables = new Dictionary<string, string>();
	if (this.PathVariables == null)
	{
		return true;
	}
	bool result = true;
	for (int i = 0; i < this.PathVariables.GetLength(0); i++)
	{
		ITaskItem taskItem = this.PathVariables[i];
		// The item spec is the folder and the PathVariable metadata is the name. Both must be
		// present and the folder must exist.
		if (string.IsNullOrEmpty(taskItem.GetMetadata("PathVariable")))
		{
			result = false;
			this.Error(109, new object[]
			{
				taskItem,
				"PathVariable"
			});
		}
		else if (!Directory.Exists(taskItem.ToString()))
		{
			result = false;
			this.Error(110, new object[]
			{
				taskItem.GetMetadata("PathVariable"),
				taskItem
			});
		}
		else
		{
			string variable = taskItem.GetMetadata("PathVariable");
			string folder = taskItem.ToString();
			if (this.m_dPathVariables.ContainsKey(variable))
			{
				// A duplicate name is only warned about; the later item overwrites the earlier
				// one.
				this.Warn(111, new object[]
				{
					variable,
					folder
				});
			}
			this.m_dPathVariables[variable] = folder;
		}
	}
	return result;
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidatePreprocessorDefines()
{
	this.m_dPreprocessor = new Dictionary<string, string>();
	if (this.PreprocessorDefines == null)
	{
		return true;
	}
	bool result = true;
	for (int i = 0; i < this.PreprocessorDefines.GetLength(0); i++)
	{
		ITaskItem taskItem = this.PreprocessorDefines[i];
		if (string.IsNullOrEmpty(taskItem.GetMetadata("Token")))
		{
			result = false;
			this.Error(112, new object[]
			{
				taskItem,
				"Token"
			});
		}
		else
		{
			string token = taskItem.GetMetadata("Token");
			// The item spec is the value and Token is the key. Values are not checked; a duplicate
			// token warns and the last one wins.
			string value = taskItem.ToString();
			if (this.m_dPreprocessor.ContainsKey(token))
			{
				this.Warn(113, new object[]
				{
					token,
					value
				});
			}
			this.m_dPreprocessor[token] = value;
		}
	}
	return result;
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidatePropertyOverrides()
{
	this.m_dPropertyOverrides = new Dictionary<string, string>();
	if (this.PropertyOverrides == null)
	{
		return true;
	}
	bool result = true;
	for (int i = 0; i < this.PropertyOverrides.GetLength(0); i++)
	{
		ITaskItem taskItem = this.PropertyOverrides[i];
		if (string.IsNullOrEmpty(taskItem.GetMetadata("Property")))
		{
			result = false;
			this.Error(145, new object[]
			{
				taskItem,
				"Property"
			});
		}
		else
		{
			string property = taskItem.GetMetadata("Property");
			// Same rule as the defines: the item spec is the value, keyed by Property metadata,
			// and the last duplicate wins after a warning.
			string value = taskItem.ToString();
			if (this.m_dPropertyOverrides.ContainsKey(property))
			{
				this.Warn(146, new object[]
				{
					property,
					value
				});
			}
			this.m_dPropertyOverrides[property] = value;
		}
	}
	return result;
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidateOutputGroups()
{
	this.m_dProjectOutputGroups = new Dictionary<string, Dictionary<string, List<ITaskItem>>>();
	if (this.OutputGroups == null)
	{
		return true;
	}
	bool result = true;
	for (int i = 0; i < this.OutputGroups.GetLength(0); i++)
	{
		ITaskItem taskItem = this.OutputGroups[i];
		string project = taskItem.GetMetadata("Name");
		string group = taskItem.GetMetadata("OutputGroup");
		if (string.IsNullOrEmpty(project))
		{
			result = false;
			this.Error(114, new object[]
			{
				taskItem,
				"Name"
			});
		}
		else
		{
			// An item with no group registers the project as null with a warning, but only as the
			// first mention of that project. Any later group-less item for the same project is an
			// error.
			if (string.IsNullOrEmpty(group))
			{
				if (this.m_dProjectOutputGroups.ContainsKey(project))
				{
					result = false;
					this.Error(115, new object[]
					{
						taskItem,
						project,
						"OutputGroup"
					});
					continue;
				}
				this.Warn(116, new object[]
				{
					taskItem,
					project,
					"OutputGroup"
				});
				this.m_dProjectOutputGroups.Add(project, null);
				continue;
			}
			else if (!File.Exists(taskItem.ToString()))
			{
				// An item whose file does not exist is logged and left out of the groups.
				this.Error(117, new object[]
				{
					taskItem,
					project,
					group
				});
				continue;
			}
			Dictionary<string, List<ITaskItem>> dictionary;
			// A project first registered as null is upgraded to a real dictionary when one of its
			// items has a group.
			if (this.m_dProjectOutputGroups.ContainsKey(project) && this.m_dProjectOutputGroups[project] != null)
			{
				dictionary = this.m_dProjectOutputGroups[project];
			}
			else
			{
				dictionary = new Dictionary<string, List<ITaskItem>>();
				this.m_dProjectOutputGroups[project] = dictionary;
			}
			List<ITaskItem> list;
			if (dictionary.ContainsKey(group))
			{
				list = dictionary[group];
			}
			else
			{
				list = new List<ITaskItem>();
				dictionary.Add(group, list);
			}
			// Items are appended in input order, so a group keeps the order of OutputGroups.
			list.Add(taskItem);
		}
	}
	return result;
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidateBuildType()
{
	if (string.IsNullOrEmpty(this.Build))
	{
		// An empty Build defaults to "Complete" and stays changed for later steps.
		this.Build = "Complete";
	}
	// Ordinal, case-sensitive match against five names, so for example "complete" fails.
	return !(this.Build != "Complete") || !(this.Build != "Compile") || !(this.Build != "Tables") || !(this.Build != "FilesAndTables") || !(this.Build != "UpgradeOnly");
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidateMsiValidator()
{
	// An empty value means no validator is used. Otherwise the value must name an existing file.
	return string.IsNullOrEmpty(this.RunMsiValidator) || File.Exists(this.RunMsiValidator);
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool ValidateDotNetPath()
{
	// An empty path is accepted and leaves m_strRegAsm and m_strInstallUtilLib unset.
	if (string.IsNullOrEmpty(this.DotNetUtilPath))
	{
		return true;
	}
	if (!Directory.Exists(this.DotNetUtilPath))
	{
		return false;
	}
	// Both fields are set before the existence check, so they hold paths even when false is
	// returned.
	this.m_strRegAsm = Path.Combine(this.DotNetUtilPath, "RegAsm.exe");
	this.m_strInstallUtilLib = Path.Combine(this.DotNetUtilPath, "InstallUtilLib.dll");
	return File.Exists(this.m_strRegAsm) && File.Exists(this.m_strInstallUtilLib);
}

[return: MarshalAs(UnmanagedType.U1)]
protected bool VerifyMinoNexPath(string strPath)
{
	// A note is logged for every folder probed, so a PATH search can log one note per entry.
	this.Note(118, new object[]
	{
		strPath
	});
	// IsWiBuild.dll is checked first, so a folder holding both DLLs sets m_bFullIDE to true. Each
	// successful check overwrites m_bFullIDE.
	if (File.Exists(Path.Combine(strPath, "IsWiBuild.dll")))
	{
		this.Note(143, new object[]
		{
			"IsWiBuild.dll"
		});
		this.m_bFullIDE = true;
		return true;
	}
	if (File.Exists(Path.Combine(strPath, "SABuild.dll")))
	{
		this.Note(143, new object[]
		{
			"SABuild.dll"
		});
		this.m_bFullIDE = false;
		return true;
	}
	return false;
}

protected void WriteLogHeader()
{
	// m_bIsExpress selects one of two opening messages. The four messages after it are always
	// written.
	if (this.m_bIsExpress)
	{
		this.Msg(125, new object[0]);
	}
	else
	{
		this.Msg(126, new object[0]);
	}
	this.Msg(127, new object[0]);
	this.Msg(128, new object[0]);
	this.Msg(129, new object[0]);
	this.Msg(130, new object[0]);
}

protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
	if (disposing)
	{
		// The native build event is released only on explicit disposal.
		ReleaseBuildEvent();
	}
}

public void Dispose()
{
	Dispose(true);
	GC.SuppressFinalize(this);
}
}
}

/*
 * Builds an installer project by creating a build engine object from an assembly and driving it.
 * BuildProject checks the .NET utility path, picks the engine DLL, and loads it through
 * IsCoCreator.CreateInstance, which loads each DLL name once and caches its list index. It then
 * copies the task's settings onto the dynamic engine and runs Build with a CTaskBuildEvent sink.
 * The sink reaches the task through a GCHandle and sits in unmanaged memory until
 * ReleaseBuildEvent frees both. LoadStringA supplies the format strings behind the numeric message
 * ids passed to Error and Msg.
 */
using NativeStandard;
using IsCoCreate;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Build.Framework;

// The C++/CLI module globals. There is no COM here: IsCoCreator creates the engine without it.
internal static class Module1 {
/// <summary>
/// Does nothing and always returns 0, so any caller checking the result sees success.
/// </summary>
internal static int CoInitialize(int reserved) {
return 0;
}
internal static void CoUninitialize() {
}
/// <summary>
/// Copies the whole struct through the pointers; whatever the target held before is overwritten
/// without being released.
/// </summary>
internal unsafe static void AssignCell(NativeCell* target, NativeCell* source) {
*target = *source;
}
internal unsafe static void RelocateBuffer(NativeBuffer* target, NativeBuffer* source) {
*target = *source;
}
}
namespace IsCoCreate {
public partial class IsCoCreator {
/// <summary>
/// The index stored in m_dModules for a DLL name is its position in this list, so the list and the
/// dictionary must be cleared together, as ReleaseModules does.
/// </summary>
protected readonly List<Assembly> m_lModules = new List<Assembly>();
// Loads <base path>\strDll once (m_dModules holds its handle) and creates the engine class strClass from it.
public object CreateInstance(string strDll, string strClass) {
int hModule;
if (!m_dModules.TryGetValue(strDll, out hModule)) {
m_lModules.Add(Assembly.LoadFrom(Path.Combine(m_strBasePath, strDll)));
// The new assembly is the last element, so its index is Count - 1: the first DLL loaded gets 0,
// the second 1.
hModule = m_lModules.Count - 1;
m_dModules.Add(strDll, hModule);
}
// Passing true makes GetType throw when the class is missing; BuildProject catches that and
// reports message 122.
return Activator.CreateInstance(m_lModules[hModule].GetType(strClass, true));
}
private void ReleaseModules() {
m_dModules.Clear();
m_lModules.Clear();
}
}
}
namespace Dalmevo.MinoNex.Tasks
{
// The event sink handed to the engine: it forwards the engine's messages to the task and answers its questions.
public struct CTaskBuildEvent
{
	/// <summary>
	/// Holding the handle as an IntPtr lets this struct be copied into unmanaged memory while still
	/// reaching the managed task.
	/// </summary>
	private IntPtr m_hTask;

	public CTaskBuildEvent(MinoNex task)
	{
		// The allocated handle keeps the task reachable until Release frees it.
		m_hTask = GCHandle.ToIntPtr(GCHandle.Alloc(task));
	}

	private MinoNex Task
	{
		get
		{
			return (MinoNex)GCHandle.FromIntPtr(m_hTask).Target;
		}
	}

	public unsafe void Note(string text)
	{
		// The string is pinned only for the length of this call, so the pointer is valid only
		// while Task.Note runs.
		fixed (char* p = text)
		{
			Task.Note(p);
		}
	}

	public unsafe void Msg(string text)
	{
		fixed (char* p = text)
		{
			Task.Msg(p);
		}
	}

	public unsafe void Warn(string text)
	{
		fixed (char* p = text)
		{
			Task.Warn(p);
		}
	}

	public unsafe void Error(string text)
	{
		fixed (char* p = text)
		{
			Task.Error(p);
		}
	}

	public string GetPathVariable(string name)
	{
		return Task.GetPathVariable(name);
	}

	public string[] ResolveProjectOutputGroup(string project, string group)
	{
		List<ITaskItem> items = Task.ResolveProjectOutputGroup(project, group);
		// A null list is returned as null, not as an empty array; otherwise the item specs keep
		// their order.
		return items == null ? null : items.ConvertAll(item => item.ItemSpec).ToArray();
	}

	public void Release()
	{
		// After this, m_hTask is zero, and any further call through this copy of the struct fails
		// in GCHandle.FromIntPtr.
		GCHandle.FromIntPtr(m_hTask).Free();
		m_hTask = IntPtr.Zero;
	}
}

public partial class MinoNex
{
protected unsafe bool BuildProject()
{
	WriteLogHeader();
	if (!ValidateDotNetPath())
	{
		Error(121, new object[]
		{
			DotNetUtilPath
		});
		return false;
	}
	// m_bFullIDE chooses IsWiBuild.dll; otherwise SABuild.dll is used.
	string dll = m_bFullIDE ? "IsWiBuild.dll" : "SABuild.dll";
	dynamic engine;
	try
	{
		engine = m_Is.CreateInstance(dll, "BuildEngine.Builder");
	}
	catch (Exception ex)
	{
		Error(122, new object[]
		{
			dll,
			ex.Message
		});
		return false;
	}
	engine.OutDir = OutDir;
	engine.BuildName = BuildName;
	engine.MergeModulePaths = m_vecMergeModulePaths.ToArray();
	engine.ReleaseFlags = m_strReleaseFlags;
	engine.PreprocessorDefines = m_dPreprocessor;
	engine.PropertyOverrides = m_dPropertyOverrides;
	// Compressed and SetupExe are set only when overridden, so otherwise the engine keeps its own
	// values.
	if (m_bCompressedOverridden)
	{
		engine.Compressed = m_bCompressed;
	}
	if (m_bSetupExeOverridden)
	{
		engine.SetupExe = m_bSetupExe;
	}
	engine.MsiValidator = RunMsiValidator;
	engine.MsiVersion = MsiVersion;
	engine.DotNetFrameworkVersion = DotNetFrameworkVersion;
	engine.RegAsm = m_strRegAsm;
	engine.InstallUtilLib = m_strInstallUtilLib;
	engine.ProductVersion = ProductVersion;
	engine.RunUpgradeValidation = RunUpgradeValidation;
	engine.StopOnFirstError = StopOnFirstError;
	Msg(123, new object[]
	{
		Project,
		ProductConfiguration,
		ReleaseConfiguration,
		Build
	});
	// m_pTbe holds the sink so ReleaseBuildEvent can free it later; the engine receives a copy of
	// the struct that carries the same handle.
	m_pTbe = (CTaskBuildEvent*)Marshal.AllocHGlobal(sizeof(CTaskBuildEvent));
	*m_pTbe = new CTaskBuildEvent(this);
	bool result;
	try
	{
		result = engine.Build(Project, ProductConfiguration, ReleaseConfiguration, Build, *m_pTbe);
		Disk1Folder = engine.Disk1Folder;
	}
	finally
	{
		// Runs even if Build throws, so the handle and the memory are freed on every path;
		// Disk1Folder is read only when Build returns.
		ReleaseBuildEvent();
	}
	Msg(124, new object[]
	{
		m_lErrorCount,
		m_lWarningCount
	});
	// Errors the engine reports through the sink count here too: if the engine returns true but
	// one error was logged, the result is false.
	return result && m_lErrorCount == 0;
}

protected unsafe void ReleaseBuildEvent()
{
	// The null check and the reset to null let this run more than once without freeing twice.
	if (m_pTbe != null)
	{
		m_pTbe->Release();
		Marshal.FreeHGlobal((IntPtr)m_pTbe);
		m_pTbe = null;
	}
}

/// <summary>
/// Any id without a case gets an empty string; the {n} placeholders are filled from the argument
/// arrays given to Error and Msg.
/// </summary>
protected static string LoadStringA(uint id)
{
	switch (id)
	{
	case 101: return "The build engine (IsWiBuild.dll or SABuild.dll) was not found in MinoNexPath '{0}' (when it is empty: in the install location or PATH).";
	case 102: return "The project file '{0}' does not exist.";
	case 103: return "The output folder '{0}' does not exist.";
	case 104: return "One or more merge module paths are invalid.";
	case 105: return "'{0}' is not a valid build type. Valid types are Complete (the default), Compile, Tables, FilesAndTables and UpgradeOnly.";
	case 106: return "The validation file '{0}' does not exist.";
	case 107: return "The merge module folder '{0}' does not exist.";
	case 108: return "The release flag '{0}' contains a space.";
	case 109: return "The PathVariables item '{0}' has no '{1}' metadata.";
	case 110: return "The folder '{1}' given for path variable '{0}' does not exist.";
	case 111: return "Path variable '{0}' is given more than once; '{1}' is used.";
	case 112: return "The PreprocessorDefines item '{0}' has no '{1}' metadata.";
	case 113: return "Token '{0}' is defined more than once; '{1}' is used.";
	case 114: return "The OutputGroups item '{0}' has no '{1}' metadata.";
	case 115: return "The OutputGroups item '{0}' has no '{2}' metadata, and project '{1}' is already listed.";
	case 116: return "The OutputGroups item '{0}' has no '{2}' metadata; project '{1}' is listed with no output groups.";
	case 117: return "The file '{0}' in output group '{2}' of project '{1}' does not exist.";
	case 118: return "Looking for the build engine in '{0}'.";
	case 119: return "Project '{0}' was not passed in OutputGroups (its output group '{1}' was asked for).";
	case 120: return "Project '{0}' has no output group '{1}'; an empty list is used.";
	case 121: return "The .NET utility folder '{0}' does not hold RegAsm.exe and InstallUtilLib.dll.";
	case 122: return "The build engine {0} could not be created: {1}";
	case 123: return "Building {0}, product configuration '{1}', release '{2}' ({3}).";
	case 124: return "Build finished: {0} error(s), {1} warning(s).";
	case 125: return "MinoNex Express build task";
	case 126: return "MinoNex build task";
	case 127: return "Version 14.0";
	case 128: return "Builds an installer project through the build engine.";
	case 129: return "Messages from the build engine follow.";
	case 130: return "----------------------------------------";
	case 143: return "Found the build engine {0}.";
	case 145: return "The PropertyOverrides item '{0}' has no '{1}' metadata.";
	case 146: return "Property '{0}' is overridden more than once; '{1}' is used.";
	default: return "";
	}
}
}
}

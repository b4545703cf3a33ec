/*
 * Declares a COM interface for a Windows service entry built on IDimFileSetBase. It holds the
 * service file, the service and display names, the service, start and error-control types, a
 * description, a load order group, arguments, a desktop-interaction flag, and a user name and
 * password. Two string lists, service dependencies and load order group dependencies, each have
 * add, remove and array-returning getter methods.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimWindowsService interface defines a Windows service to be installed
     * with file collection information.
     * <p>
     * Windows services are used by the <b>Windows Services</b>
     * extension.
     *
     * @version 1.0
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimWindowsService
        : IDimFileSetBase
    {
        void setWindowsServiceFile(IDimFile file);
        IDimFile getWindowsServiceFile();

        string getServiceName();
        void setServiceName(string serviceName);

        string getDisplayName();
        void setDisplayName(string displayName);

        WindowsServiceType getServiceType();
        void setServiceType(WindowsServiceType serviceType);

        WindowsServiceStartType getStartType();
        void setStartType(WindowsServiceStartType startType);

        WindowsServiceErrorControlType getErrorControlType();
        void setErrorControlType(WindowsServiceErrorControlType errorControlType);

        string getDescription();
        void setDescription(string description);

        string getLoadOrderGroup();
        void setLoadOrderGroup(string loadOrderGroup);

        /// <summary>
        /// Service dependencies are changed one name at a time. The getter returns the whole list
        /// as a string array.
        /// </summary>
        void addServiceDependency(string serviceName);
        void removeServiceDependency(string serviceName);
        string[] getServiceDependencies();

        /// <summary>
        /// This list is separate from the service dependencies above: its entries name load order
        /// groups, not services.
        /// </summary>
        void addLoadOrderGroupDependency(string loadOrderGroupName);
        void removeLoadOrderGroupDependency(string loadOrderGroupName);
        string[] getLoadOrderGroupDependencies();

        string getArguments();
        void setArguments(string arguments);

        bool isInteractWithDesktop();
        void setInteractWithDesktop(bool interactWithDesktop);

        /// <summary>
        /// Together with getPassword and setPassword below, these hold the account credentials
        /// stored on this entry.
        /// </summary>
        string getUserName();
        void setUserName(string userName);

        string getPassword();
        void setPassword(string password);
    }
}

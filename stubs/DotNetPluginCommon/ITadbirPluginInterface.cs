// Stand-in for the host program's plug-in interface: the twelve calls a host makes on a plug-in.
using System;

namespace DotNetPluginCommon
{
    public interface ITadbirPluginInterface
    {
        string GetPluginName();
        string GetPluginDescription();
        Guid GetPluginGuid();
        bool QueryCommand(int nCommandIndex, out string strCommandText, out string strCommandDesc);
        bool ExecuteCommand(int nCommandIndex, string strParamater);
        bool DisplaysAbout(int nCommandIndex);
        bool ExecuteAbout(int nCommandIndex);
        bool DisplaysConfig(int nCommandIndex);
        bool ExecuteConfig(int nCommandIndex);
        string GetAPIVersion();
        bool GetDebugMode();
        bool QueryRequiredPermissions(int nCommandIndex, int nQueryIndex, out TadbirSubsystem nSys, out TadbirForm nForm, out TadbirRight nPermissions);
    }

    public enum TadbirSubsystem { GlobalAccess, VELROVIK, Order }

    public enum TadbirForm { Stepper, VELROVIK_Container, VELROVIK_BillOfLadingDetail }

    [Flags]
    public enum TadbirRight { View = 1, Read = 2, Create = 4, Edit = 8, LoadFromOtherProvider = 16 }
}

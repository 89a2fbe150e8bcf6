/*
 * Declares delegate types for callbacks that redraw from a VM array, take a tab page or VM, or
 * return a Boolean.
 */
using System;
using System.Windows.Forms;

namespace vSphereNodeManager
{
    public delegate void RedrawDel(ref VM[] vms);

    public delegate void tabDel(TabPage tp);

    public delegate void generalFormDel();

    public delegate Boolean powerFunctionsDelegate();

    public delegate Boolean vmManagementDel(VM vm);

}

/*
 * Pairs a switch control with the number, status and keep time copied from an StOsbState when the
 * struct is built.
 */
using System;
using ARS_900PC.Controls;
using Common;

public struct StOsbSwitchStatus
{
    public StOsbSwitchStatus(StOsbState osbSt, UCOsbSwitch ucOsbSw)
    {
        OntNum = osbSt.OntNum;
        Status = osbSt.Status;
        SwKeepTime = osbSt.SwKeepTime;
        ucOsbSwitches = ucOsbSw;
    }
    public int OntNum;
    public UCOsbSwitch ucOsbSwitches;
    public OsbSwitchMode Status;
    public DateTime SwKeepTime;
}

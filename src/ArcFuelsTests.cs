namespace ArcFuels
{
    /// <summary>
    /// Runs the manual test routines in turn: stand FVS, building LCPs, landscape FVS and the FLP
    /// conversion. Each works on the current project and map, with its own fixed inputs.
    /// </summary>
    static class ArcFuelsTests
    {
        internal static void RunTests()
        {
            new StandTests().RunStandardTests();
            new BuildLCPTests().RunStandardTests();
            new FVSLandscapeTests().RunStandardTests();
            new RiskTests().RunStandardTests();
        }
    }
}

/*
 * Fills unit-choice combo boxes and turns the selected combo index into a numeric code, a display
 * name, an integer multiplier or a float factor. Each Setup method adds its choices in a fixed
 * order and selects an index kept on AFProject. The lookup methods switch on that same index, so
 * the order of the Items.Add calls and the case numbers must stay in step. Every lookup has a
 * default branch, so an index outside the list still returns a value instead of throwing.
 */
namespace ArcFuels
{
    /// <summary>
    /// Holds no state; every member is static and reads only its argument or AFProject.
    /// </summary>
    class LCPUnits
    {
        /// <summary>
        /// Clears the list before adding, so calling this again on the same combo does not
        /// duplicate entries; index 0 is meters and 1 is feet, matching DistanceUnits and
        /// DistanceUnitsName.
        /// </summary>
        internal static void SetupDistanceUnits(System.Windows.Forms.ComboBox cbo)
        {
            cbo.Items.Clear();
            cbo.Items.Add("meters");
            cbo.Items.Add("feet");
            
            // WinForms throws ArgumentOutOfRangeException for a SelectedIndex other than -1 or a
            // valid item index, so the stored project index must be -1, 0 or 1 here.
            cbo.SelectedIndex = AFProject.DistanceUnitsIndex;
        }

        internal static void SetupElevationUnits(System.Windows.Forms.ComboBox cbo)
        {
            cbo.Items.Clear();
            cbo.Items.Add("meters");
            cbo.Items.Add("feet");
            
            cbo.SelectedIndex = AFProject.ElevationUnitsIndex;
        }

        internal static void SetupSlopeUnits(System.Windows.Forms.ComboBox cbo)
        {
            cbo.Items.Clear();
            cbo.Items.Add("degrees");
            cbo.Items.Add("percent");

            cbo.SelectedIndex = AFProject.SlopeUnitsIndex;
        }

        /// <summary>
        /// With a single entry, the stored aspect index has to be 0 or -1 for the SelectedIndex
        /// assignment to succeed.
        /// </summary>
        internal static void SetupAspectUnits(System.Windows.Forms.ComboBox cbo)
        {
            cbo.Items.Clear();
            cbo.Items.Add("azimuth degrees");

            cbo.SelectedIndex = AFProject.AspectUnitsIndex;
        }

        internal static void SetupFuelModelUnits(System.Windows.Forms.ComboBox cbo)
        {
            cbo.Items.Clear();
            cbo.Items.Add("category");

            // Fixed at 0 instead of being read from the project, since the list holds only one
            // choice.
            cbo.SelectedIndex = 0;
        }

        internal static void SetupCCUnits(System.Windows.Forms.ComboBox cbo)
        {
            cbo.Items.Clear();
            cbo.Items.Add("percent");
            // Percent is listed first, and CCUnits maps that position to code 1 and category to
            // code 0.
            cbo.Items.Add("category (0-4)");

            cbo.SelectedIndex = AFProject.CCUnitsIndex;
        }

        /// <summary>
        /// Order is meters, meters * 10, feet, feet * 10; CHUnits, CHUnitsName, CHMultiplier and
        /// HeightFactor all switch on these same four positions.
        /// </summary>
        internal static void SetupCHUnits(System.Windows.Forms.ComboBox cbo)
        {
            cbo.Items.Clear();
            cbo.Items.Add("meters");
            cbo.Items.Add("meters,  * 10");
            cbo.Items.Add("feet");
            cbo.Items.Add("feet,  * 10");

            cbo.SelectedIndex = AFProject.CHUnitsIndex;
        }

        /// <summary>
        /// Same four choices and order as SetupCHUnits, read by the CBH lookups.
        /// </summary>
        internal static void SetupCBHUnits(System.Windows.Forms.ComboBox cbo)
        {
            cbo.Items.Clear();
            cbo.Items.Add("meters");
            cbo.Items.Add("meters,  * 10");
            cbo.Items.Add("feet");
            cbo.Items.Add("feet,  * 10");

            cbo.SelectedIndex = AFProject.CBHUnitsIndex;
        }

        /// <summary>
        /// Order is kg/m^3, kg/m^3 * 100, lb/ft^3, lb/ft^3 * 1000; the CBD lookups switch on these
        /// positions.
        /// </summary>
        internal static void SetupCBDUnits(System.Windows.Forms.ComboBox cbo)
        {
            cbo.Items.Clear();
            cbo.Items.Add("kg/m^3");
            cbo.Items.Add("kg/m^3,  * 100");
            cbo.Items.Add("lb/ft^3");
            cbo.Items.Add("lb/ft^3,  * 1000");

            cbo.SelectedIndex = AFProject.CBDUnitsIndex;
        }

        /// <summary>
        /// Passes 0 and 1 through unchanged and falls back to 0 for anything else, e.g. -1 when
        /// nothing is selected gives 0.
        /// </summary>
        internal static short DistanceUnits(int idx)
        {
            switch (idx)
            {
                case 0:         // Meters
                    return 0;

                case 1:         // Feet
                    return 1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Same mapping as DistanceUnits: 0 and 1 pass through, and any other value gives 0.
        /// </summary>
        internal static short ElevationUnits(int idx)
        {
            switch (idx)
            {
                case 0:         // Meters
                    return 0;

                case 1:         // Feet
                    return 1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Unlike the distance mapping, an unknown index falls back to 1, the same code as percent.
        /// </summary>
        internal static short SlopeUnits(int idx)
        {
            switch (idx)
            {
                case 0:         // Degrees
                    return 0;

                case 1:         // Percent
                    return 1;

                default:
                    return 1;
            }
        }

        internal static short AspectUnits(int idx)
        {
            switch (idx)
            {
                // Case 0 falls through to default, so every index returns 2.
                case 0:         // Azimuth Degrees
                default:
                    return 2;
            }
        }

        /// <summary>
        /// Codes run opposite to list order: index 0 (percent) gives 1 and index 1 (category) gives
        /// 0; any other index gives 1.
        /// </summary>
        internal static short CCUnits(int idx)
        {
            switch (idx)
            {
                case 0:         // Percent
                    return 1;

                case 1:         // Category
                    return 0;

                default:
                    return 1;
            }
        }

        /// <summary>
        /// Codes do not follow list order: meters 1, feet 2, meters * 10 gives 3, feet * 10 gives
        /// 4, so index 1 maps to 3 and index 2 maps to 2; an unknown index gives 1.
        /// </summary>
        internal static short CHUnits(int idx)
        {
            switch (idx)
            {
                case 0:         // Meters
                    return 1;

                case 1:         // Meters * 10
                    return 3;

                case 2:         // Feet
                    return 2;

                case 3:         // Feet * 10
                    return 4;

                default:
                    return 1;
            }
        }

        /// <summary>
        /// Same index-to-code table as CHUnits.
        /// </summary>
        internal static short CBHUnits(int idx)
        {
            switch (idx)
            {
                case 0:         // Meters
                    return 1;

                case 1:         // Meters * 10
                    return 3;

                case 2:         // Feet
                    return 2;

                case 3:         // Feet * 10
                    return 4;

                default:
                    return 1;
            }
        }

        /// <summary>
        /// Same pattern as CHUnits: index 0 gives 1, 1 gives 3, 2 gives 2, 3 gives 4, and an
        /// unknown index gives 1.
        /// </summary>
        internal static short CBDUnits(int idx)
        {
            switch (idx)
            {
                case 0:         // kg/m3
                    return 1;

                case 1:         // kg/m3 * 100
                    return 3;

                case 2:         // lb/ft3
                    return 2;

                case 3:         // lb/ft3 * 1000
                    return 4;

                default:
                    return 1;
            }
        }

        /// <summary>
        /// Returns the text SetupDistanceUnits shows at each index, and meters for any other index.
        /// </summary>
        internal static string DistanceUnitsName(int idx)
        {
            switch (idx)
            {
                case 0:         // Meters
                    return "meters";

                case 1:         // Feet
                    return "feet";

                default:
                    return "meters";
            }
        }

        internal static string ElevationUnitsName(int idx)
        {
            switch (idx)
            {
                case 0:         // Meters
                    return "meters";

                case 1:         // Feet
                    return "feet";

                default:
                    return "meters";
            }
        }

        /// <summary>
        /// Falls back to percent, in line with the default code in SlopeUnits.
        /// </summary>
        internal static string SlopeUnitsName(int idx)
        {
            switch (idx)
            {
                case 0:         // Degrees
                    return "degrees";

                case 1:         // Percent
                    return "percent";

                default:
                    return "percent";
            }
        }

        internal static string AspectUnitsName(int idx)
        {
            switch (idx)
            {
                case 0:         // Azimuth degrees
                default:
                    return "asimuth degrees";
            }
        }

        /// <summary>
        /// Text matches the SetupCCUnits entries; an unknown index gives the percent label, just as
        /// CCUnits gives the percent code.
        /// </summary>
        internal static string CCUnitsName(int idx)
        {
            switch (idx)
            {
                case 0:         // Percent
                    return "percent";

                case 1:         // Category
                    return "category (0-4)";

                default:
                    return "percent";
            }
        }

        /// <summary>
        /// Strings, double spaces included, match the SetupCHUnits entries at each index.
        /// </summary>
        internal static string CHUnitsName(int idx)
        {
            switch (idx)
            {
                case 0:         // Meters
                    return "meters";

                case 1:         // Meters * 10
                    return "meters,  * 10";

                case 2:         // Feet
                    return "feet";

                case 3:         // Feet * 10
                    return "feet,  * 10";

                default:
                    return "meters";
            }
        }

        internal static string CBHUnitsName(int idx)
        {
            switch (idx)
            {
                case 0:         // Meters
                    return "meters";

                case 1:         // Meters * 10
                    return "meters,  * 10";

                case 2:         // Feet
                    return "feet";

                case 3:         // Feet * 10
                    return "feet,  * 10";

                default:
                    return "meters";
            }
        }

        /// <summary>
        /// Matches the SetupCBDUnits entries; an unknown index gives the plain kg/m^3 label.
        /// </summary>
        internal static string CBDUnitsName(int idx)
        {
            switch (idx)
            {
                case 0:         // kg/m3
                    return "kg/m^3";

                case 1:         // kg/m3 * 100
                    return "kg/m^3,  * 100";

                case 2:         // lb/ft3
                    return "lb/ft^3";

                case 3:         // lb/ft3 * 1000
                    return "lb/ft^3,  * 1000";

                default:
                    return "kg/m^3";
            }
        }

        /// <summary>
        /// Returns 10 for the plain meters and feet choices and 1 for the * 10 choices, which lines
        /// up with the * 10 in their labels; e.g. 2.5 times 10 gives 25. An index outside 0-3
        /// returns 1, not 10.
        /// </summary>
        internal static short CHMultiplier(int idx)
        {
            switch (idx)
            {
                case 0:         // Meters
                    return 10;

                case 1:         // Meters * 10
                    return 1;

                case 2:         // Feet
                    return 10;

                case 3:         // Feet * 10
                    return 1;

                default:
                    return 1;
            }
        }

        /// <summary>
        /// Same values as CHMultiplier for the four CBH choices.
        /// </summary>
        internal static short CBHMultiplier(int idx)
        {
            switch (idx)
            {
                case 0:         // Meters
                    return 10;

                case 1:         // Meters * 10
                    return 1;

                case 2:         // Feet
                    return 10;

                case 3:         // Feet * 10
                    return 1;

                default:
                    return 1;
            }
        }

        /// <summary>
        /// kg/m^3 gets 100 and lb/ft^3 gets 1000, the scales named in the * 100 and * 1000 labels;
        /// the scaled choices get 1, and so does an unknown index.
        /// </summary>
        internal static short CBDMultiplier(int idx)
        {
            switch (idx)
            {
                case 0:         // kg/m3
                    return 100;

                case 1:         // kg/m3 * 100
                    return 1;

                case 2:         // lb/ft3
                    return 1000;

                case 3:         // lb/ft3 * 1000
                    return 1;

                default:
                    return 1;
            }
        }

        /// <summary>
        /// Factors for the * 10 choices are ten times those for the plain ones (1 vs 0.1, 3.281 vs
        /// 0.3281), and each feet factor is 3.281 times the meter factor on the same scale. An
        /// index outside 0-3 returns 0, so any product with it is 0.
        /// </summary>
        internal static float HeightFactor(int idx)
        {
            switch (idx)
            {
                case 0:     // Meters
                    return 0.1f;

                case 1:     // Meters * 10
                    return 1;

                case 2:     // Feet
                    return 0.3281f;

                case 3:     // Feet * 10
                    return 3.281f;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Same table as HeightFactor, applied to the CBH choices.
        /// </summary>
        internal static float CBHFactor(int idx)
        {
            switch (idx)
            {
                case 0:     // Meters
                    return 0.1f;

                case 1:     // Meters * 10
                    return 1;

                case 2:     // Feet
                    return 0.3281f;

                case 3:     // Feet * 10
                    return 3.281f;

                default:
                    return 0;
            }
        }
        /// <summary>
        /// Each scaled factor is the plain one times its label scale: 0.01 times 100 is 1, and
        /// 0.0006242 times 1000 is 0.6242. The lb/ft^3 factor is 0.06242 times the kg/m^3 one, and
        /// an unknown index gives 0.
        /// </summary>
        internal static float CBDFactor(int idx)
        {
            switch (idx)
            {
                case 0:     // kg/m3
                    return 0.01f;

                case 1:     // kg/m3 * 100
                    return 1;

                case 2:     // lb/ft3
                    return 0.0006242f;

                case 3:     // lb/ft3 * 1000
                    return 0.6242f;

                default:
                    return 0;
            }
        }
    }
}

/*
 * Works out a value for a lens from the sphere, cylinder and add powers of a prescription and the
 * per-material settings in materials.ini. Reading FrntOpt or Lind runs the lookup once and caches
 * both results. After that, changing Sph, Cyl, Add or Material does not trigger a new lookup. Set
 * Material and the powers before the first read.
 */
using CoreLib.Helpers;
using System;
using System.Globalization;

namespace RalroNo
{
    public sealed class Frnt : IDisposable
    {
        /// <summary>
        /// Set after the first lookup and never cleared, so a Frnt instance gives results for the
        /// inputs it had at that moment.
        /// </summary>
        private bool calculated;
        private double frnt;
        private double lind;

        /// <summary>
        /// Write-only from outside; it names the ini section that holds fradd, Index and the Limits
        /// list.
        /// </summary>
        public string Material { private get; set; }
        public double Sph { set; get; }
        public double Cyl { set; get; }
        public double Add { set; get; }

        public double FrntOpt
        {
            get
            {
                if (this.calculated == false)
                {
                    this.CalcFrntOpt();
                }
                return this.frnt;
            }
        }

        public double Lind
        {
            get
            {
                if (this.calculated == false)
                {
                    this.CalcFrntOpt();
                }
                return this.lind;
            }
        }

        public Frnt()
        {
            this.calculated = false;
        }

        /// <summary>
        /// Releases nothing; the ini helper is created and disposed inside CalcFrntOpt.
        /// </summary>
        public void Dispose()
        {
        }

        private void CalcFrntOpt()
        {
            using (IniFileHelper iniFile = new IniFileHelper())
            {
                iniFile.FilePath = System.IO.Path.Combine(Config.DesignerExePath, "materials.ini");
                double fradd = iniFile.ReadDouble(this.Material, "fradd", 0);
                // Taken straight from the material section's Index key; stays 0 when the key is
                // absent.
                lind = iniFile.ReadDouble(this.Material, "Index", 0);
                double sph, cyl;
                // Turns a minus-cylinder prescription into plus-cylinder form with the same
                // optics. Example: Sph -2, Cyl -1 becomes sph -3, cyl 1.
                if (this.Cyl < 0)
                {
                    sph = this.Sph + this.Cyl;
                    cyl = -this.Cyl;
                }
                else
                {
                    sph = this.Sph;
                    cyl = this.Cyl;
                }
                // Spherical equivalent plus the add scaled by fradd. Example: sph -3, cyl 1, Add
                // 2, fradd 0.5 gives -3 + 0.5 + 1 = -1.5.
                double total = sph + (cyl / 2) + (this.Add * fradd);

                bool optFound = false;
                int limits = iniFile.ReadInteger(this.Material, "Limits/size", 0);
                // Scans entries Limits/1 to Limits/size in order and stops at the first
                // "min,max,value" range that holds total, ends included. If no range matches, the
                // cached result stays at its earlier value, which is 0 on a new instance.
                for (int i = 0; i < limits && optFound == false; i++)
                {
                    string s = iniFile.ReadString(this.Material, String.Format("Limits/{0}/data", i + 1), "");
                    // Each entry needs at least three comma-separated numbers; fewer makes the
                    // indexing below throw. A field that fails to parse counts as 0.
                    string[] slimits = s.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    double.TryParse(slimits[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double fmin);
                    double.TryParse(slimits[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double fmax);
                    if (total >= fmin && total <= fmax && optFound == false)
                    {
                        optFound = true;
                        double.TryParse(slimits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out this.frnt);
                    }
                }
            }
            this.calculated = true;
        }

    }
}

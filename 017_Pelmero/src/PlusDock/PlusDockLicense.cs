namespace Pelmero.PlusDock 
{
    using System;
    using Pelmero;

    internal sealed class PlusDockLicense : PelmeroLicense {
        public PlusDockLicense(string serial):base(serial) {
        }

        #region overriden methods
        protected override Product[] AllowedVersions 
        {
            get { 
                return new Product[1] {new Product(ProductLicense.PlusDock, new Version(4,0,0,0))}; 
            }
        }

        protected override DateTime BetaAbsoluteExpiration 
        {
            get { return DockingAssembly.ReleaseDate.AddMonths(6);}
        }

        protected override bool IsBeta
        {
            get { return(String.Compare(DockingAssembly.Configuration, Pelmero.Windows.Forms.Docking.Utils.SR.GetString( "confBeta"))==0); }
        }

        protected override bool AcceptsRetailKeys
        {
            get { return(String.Compare(DockingAssembly.Configuration, Pelmero.Windows.Forms.Docking.Utils.SR.GetString( "confRetail"))==0); }
        }

        protected override bool AcceptsTrialKeys
        {
            // A beta build also accepts trial keys, because IsBeta is ORed into the evaluation
            // test.
            get { return(
                      String.Compare(DockingAssembly.Configuration, 
                Pelmero.Windows.Forms.Docking.Utils.SR.GetString( "confEvaluation"))==0 ||
                IsBeta
                );
            }
        }

        protected override Type Licensee
        {
            get { return typeof(PlusDock.PlusDockLicense);}
        }

        #endregion // overriden methods
    } // class
} // namespace

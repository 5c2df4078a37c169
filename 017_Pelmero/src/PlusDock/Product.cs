using System;

using Pelmero.Windows.Forms.Docking;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.PlusDock {
    /// <summary>
    /// Store information about a particular product.
    /// </summary>
    [Serializable]
    internal sealed class Product {
        private ProductLicense productLicense;
        private Version version;
        /// <summary>
        /// Defaults to true, so the two-argument constructor accepts trial keys.
        /// </summary>
        private bool supportsTrialKey = true;

        /// <summary>
        /// Neither argument is checked; a null license or version is stored as given.
        /// </summary>
        public Product(ProductLicense product, Version version)
        {
            this.productLicense = product;
            this.version = version;
        }
        /// <summary>
        /// Pass false for trial to mark a product that does not accept trial keys.
        /// </summary>
        public Product(ProductLicense product, Version version, bool trial)
        {
            this.productLicense = product;
            this.version = version;
            this.supportsTrialKey = trial;
        }

        /// <summary>
        /// Gets the license for this version.
        /// </summary>
        public ProductLicense License {
            get { return productLicense; }
        }
        /// <summary>
        /// Gets the version that this component belongs to.
        /// </summary>
        public Version Version {
            get { return version; }
        }
        /// <summary>
        /// Gets a value indicating if this product may be expired.
        /// </summary>
        public bool SupportsTrialKey
        {
            get { return supportsTrialKey; }
        }
    }
}

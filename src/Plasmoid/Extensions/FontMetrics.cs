using System;
using System.Drawing;

namespace Plasmoid.Extensions
{
    /// <summary>
    /// Mesures d'une police sur un Graphics.
    /// </summary>
    public class FontMetrics
    {
        public int Height;
    }
}

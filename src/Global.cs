using System;
using System.Drawing;

namespace FLAPresenter
{
    static class Global
    {
        static readonly Random random = new Random();

        /// <summary>
        /// A random opaque colour, from one Random shared by all callers.
        /// </summary>
        public static Color GetRandomColor()
        {
            return Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
        }
    }
}

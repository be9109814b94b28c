/*
 * Maps an integer index to one of a fixed list of 31 distinct colors, so callers get a stable
 * color for each index. Each index from 0 to 30 gets its own color, and the sequence repeats from
 * Orange after that.
 */
using System.Drawing;

namespace PROJETO
{
    public static class StaticColors
    {
        /// <summary>
        /// The order decides which color each index gets. Adding, removing or moving an entry
        /// changes the color of every later index and the length of the cycle.
        /// </summary>
        private static readonly Color[] colors = new Color[] { Color.Orange, 
                                                                Color.LimeGreen, 
                                                                Color.DeepSkyBlue, 
                                                                Color.DarkViolet, 
                                                                Color.RosyBrown, 
                                                                Color.Red, 
                                                                Color.LightSalmon, 
                                                                Color.Aquamarine, 
                                                                Color.Olive, 
                                                                Color.MediumSeaGreen, 
                                                                Color.Lime, 
                                                                Color.DarkTurquoise, 
                                                                Color.Navy, 
                                                                Color.Tan, 
                                                                Color.Silver, 
                                                                Color.Blue, 
                                                                Color.Maroon,
                                                                Color.Yellow,
                                                                Color.Pink,
                                                                Color.LightGray,
                                                                Color.Sienna,
                                                                Color.DarkSlateGray,
                                                                Color.DarkKhaki,
                                                                Color.MediumAquamarine,
                                                                Color.LawnGreen,                                                                
                                                                Color.LightGoldenrodYellow,
                                                                Color.Gold,
                                                                Color.Indigo,
                                                                Color.CadetBlue,
                                                                Color.SpringGreen,
                                                                Color.Cyan
                                                                
                                                                };

        public static Color GetColor(int index)
        {
            // Wraps by the array length: index 31 gives Orange again and index 33 gives
            // DeepSkyBlue. In C# a negative index keeps a negative remainder, so -1 throws
            // IndexOutOfRangeException.
            return colors[index % colors.Length];
        }
        

    }

   
}

/*
 * Holds the last screen positions of the pen float bar and the PPT control bar as shared static
 * fields, all starting at 0; PPTControlWin writes the PPT pair after each drag.
 */
using System;

namespace FloatWins.Action
{
    public class FloatWinPos
    {
        /// <summary>
        /// 画笔悬浮条位置
        /// </summary>
        public static double FloatWinLeft = 0;
        public static double FloatWinTop = 0;

        /// <summary>
        /// PPT控制条位置 
        /// </summary>
        public static double PPTWinLeft = 0;
        public static double PPTWinTop = 0;
    }

}

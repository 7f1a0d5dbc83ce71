/*
 * Holds one process-wide static flag, false until some code sets it.
 */
using System;

namespace VeldeVel
{
    public class isClosing
    {

        public static Boolean quitWithoutSaving;
    }
}

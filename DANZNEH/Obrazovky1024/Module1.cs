/*
 * Provides one static entry point that calls two startup routines in a fixed order.
 */
using static System.Math;
using XSharp;
using System;
using System.Windows.Forms;
using VO;
using XSharp.VO;

static class Module1
{
   public static void RunInitProcs()
   {
      Obrazovky1024.Functions.ResetScreenState();
      Uctovnictvo.Functions.NoOpStepOne();
   }

}

/*
 * Row-major matrix header handed by pointer to Module1 routines: amy forwards two matrices to aaw,
 * amz forwards one to aax.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace myLib
{
  [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
  internal struct myMat
  {
    public int rows;
    public int cols;
    public unsafe double* data; // row-major, rows * cols

    [SpecialName]
    public static unsafe void amy(myMat* A_0, myMat* A_1)
    {
      Module1.aaw(A_0, A_1);
    }

    [SpecialName]
    public static unsafe void amz(myMat* A_0)
    {
      Module1.aax(A_0);
    }
  }
}

using System;
using System.Runtime.InteropServices;
using myLib;

/// <summary>
/// The data of the analysis and its matrix work. km, kb and jy point to unmanaged memory.
/// </summary>
internal static unsafe class Module1
{
  public static int kd;      // items
  public static int* km;     // km[j]: the number of categories of item j
  public static int kf;      // sum of km
  public static int kj;      // samples
  public static double* kb;  // observed Y of each sample
  public static double* jy;  // predicted Y-hat of each sample
  public static double jz;   // correlation coefficient of kb and jy
  public static double jw;   // coefficient of determination

  /// <summary>
  /// Solves A_0 X = A_1 by Gauss-Jordan elimination with partial pivoting and leaves X in A_1.
  /// A_0 is overwritten.
  /// </summary>
  public static void aaw(myMat* A_0, myMat* A_1)
  {
    int n = A_0->rows;
    int m = A_1->cols;
    double* a = A_0->data;
    double* b = A_1->data;
    for (int c = 0; c < n; ++c)
    {
      int p = c;
      for (int i = c + 1; i < n; ++i)
        if (Math.Abs(a[i * n + c]) > Math.Abs(a[p * n + c]))
          p = i;
      double t;
      for (int j = 0; j < n; ++j)
      {
        t = a[p * n + j]; a[p * n + j] = a[c * n + j]; a[c * n + j] = t;
      }
      for (int j = 0; j < m; ++j)
      {
        t = b[p * m + j]; b[p * m + j] = b[c * m + j]; b[c * m + j] = t;
      }
      double d = a[c * n + c];
      for (int j = 0; j < n; ++j)
        a[c * n + j] /= d;
      for (int j = 0; j < m; ++j)
        b[c * m + j] /= d;
      for (int i = 0; i < n; ++i)
      {
        double f = a[i * n + c];
        if (i == c || f == 0)
          continue;
        for (int j = 0; j < n; ++j)
          a[i * n + j] -= f * a[c * n + j];
        for (int j = 0; j < m; ++j)
          b[i * m + j] -= f * b[c * m + j];
      }
    }
  }

  /// <summary>
  /// Releases A_0's elements.
  /// </summary>
  public static void aax(myMat* A_0)
  {
    Marshal.FreeHGlobal((IntPtr)A_0->data);
    A_0->data = null;
  }
}

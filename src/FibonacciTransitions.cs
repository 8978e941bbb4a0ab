/*
 * Computes Fibonacci numbers over arbitrary-precision integers, both by a direct recursive
 * definition and by an iterative transition over a three-field state record. rho packs an index
 * into a state, FibonacciTransitions iterates from it to a final state, and pi reads the Fibonacci
 * value back out of that state. The state is a struct wrapping one reference-type case, and a
 * lazily created zero state stands in whenever the wrapper holds null.
 */
using System.Numerics;

public abstract class Base_StateSpace
{
  protected Base_StateSpace() { }
}
public class StateSpace_StateSpace : Base_StateSpace
{
  public readonly BigInteger i;
  public readonly BigInteger a;
  public readonly BigInteger b;
  public StateSpace_StateSpace(BigInteger i, BigInteger a, BigInteger b) {
    this.i = i;
    this.a = a;
    this.b = b;
  }
  /// <summary>
  /// Equality is structural: two states match when all three fields match, and null or any other
  /// type gives false.
  /// </summary>
  public override bool Equals(object other) {
    var oth = other as StateSpace_StateSpace;
    return oth != null && this.i.Equals(oth.i) && this.a.Equals(oth.a) && this.b.Equals(oth.b);
  }
  public override int GetHashCode() {
    // Mixes the fields with the multiply-by-33-and-add scheme seeded at 5381; the leading constant
    // 0 stands for the single case, and the final cast keeps only the low 32 bits.
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    hash = ((hash << 5) + hash) + (ulong)this.i.GetHashCode();
    hash = ((hash << 5) + hash) + (ulong)this.a.GetHashCode();
    hash = ((hash << 5) + hash) + (ulong)this.b.GetHashCode();
    return (int) hash;
  }
  public override string ToString() {
    string s = "StateSpace.StateSpace";
    s += "(";
    s += this.i.ToString();
    s += ", ";
    s += this.a.ToString();
    s += ", ";
    s += this.b.ToString();
    s += ")";
    return s;
  }
}
public struct StateSpace {
  Base_StateSpace _d;
  public StateSpace(Base_StateSpace d) {
    this._d = d;
  }
  /// <summary>
  /// A default-constructed struct has a null _d, so reading through _D substitutes the shared
  /// Default before equality, hashing or the accessors use it.
  /// </summary>
  public Base_StateSpace _D {
    get {
      if (this._d == null) {
        this._d = StateSpace.Default;
      }
      return this._d;
    }
  }
  public override bool Equals(object other) {
    return other is StateSpace && object.Equals(this._D, ((StateSpace)other)._D);
  }
  public override int GetHashCode() {
    return this._D.GetHashCode();
  }
  public override string ToString() {
    return _D.ToString();
  }
  static Base_StateSpace theDefault;
  public static Base_StateSpace Default {
    get {
      if (object.ReferenceEquals(theDefault, null)) {
        theDefault = new StateSpace_StateSpace((BigInteger.Zero), (BigInteger.Zero), (BigInteger.Zero));
      }
      return theDefault;
    }
  }
  public bool is_StateSpace {
    get { return this._D is StateSpace_StateSpace; }
  }
  /// <summary>
  /// These casts succeed because the only case shown is StateSpace_StateSpace.
  /// </summary>
  public BigInteger dtor_i {
    get { return ((StateSpace_StateSpace)this._D).i; }
  }
  public BigInteger dtor_a {
    get { return ((StateSpace_StateSpace)this._D).a; }
  }
  public BigInteger dtor_b {
    get { return ((StateSpace_StateSpace)this._D).b; }
  }
}
public class __default {
  public __default() {
  }
  public static BigInteger fibb(BigInteger n) {
    // Inputs at or below zero give 0; each call above 1 makes two further recursive calls, so the
    // number of calls grows with the result itself.
    if ((n) <= (new BigInteger(0))) {
      return new BigInteger(0);
    } else if ((BigInteger.One).Equals(n)) {
      return new BigInteger(1);
    } else {
      return (__default.fibb((n) - (new BigInteger(1)))) + (__default.fibb((n) - (new BigInteger(2))));
    }
  }
  public static void FibonacciTransitions(StateSpace initialState, out StateSpace finalState)
  {
    finalState = new StateSpace();
    BigInteger startIndex = initialState.dtor_i;
    BigInteger n0 = startIndex;
    BigInteger myFibb1 = new BigInteger(0);
    BigInteger myFibb2 = new BigInteger(1);
    BigInteger fibb__s = (myFibb1) + (myFibb2);
    // Indices 0 and 1 are answered directly, with a holding the Fibonacci value and b its
    // predecessor.
    if ((n0).Equals(new BigInteger(0))) {
      {
        finalState = new StateSpace(new StateSpace_StateSpace((new BigInteger(0)), (new BigInteger(0)), (new BigInteger(0))));
      }
    } else if ((n0).Equals(new BigInteger(1))) {
      {
        finalState = new StateSpace(new StateSpace_StateSpace((new BigInteger(0)), (new BigInteger(1)), (new BigInteger(0))));
      }
    } else {
      // The loop runs startIndex − 1 times, each step shifting the pair (myFibb1, myFibb2)
      // forward. For index 6 it runs five times with sums 1, 2, 3, 5, 8, ending in the state (0,
      // 8, 5).
      n0 = (startIndex) - (new BigInteger(1));
      for (; (n0) >= (new BigInteger(1)); n0 = ((n0) - (new BigInteger(1))) ) {
        fibb__s = (myFibb1) + (myFibb2);
        myFibb1 = myFibb2;
        myFibb2 = fibb__s;
      }
      // For any startIndex of 2 or more, n0 has counted down to 0 by this point.
      finalState = new StateSpace(new StateSpace_StateSpace((n0), (fibb__s), (myFibb1)));
    }
  }
  public static StateSpace rho(BigInteger n)
  {
    return new StateSpace(new StateSpace_StateSpace((n), (new BigInteger(0)), (new BigInteger(0))));
  }
  public static BigInteger pi(StateSpace state) {
    return state.dtor_a;
  }
  public static void Main()
  {
    // Builds the state (6, 0, 0); the outcome's a field, 8, is kept in a local and not printed.
    StateSpace _keep_init = __default.rho(new BigInteger(6));
    StateSpace _keep_outcome;
    __default.FibonacciTransitions(_keep_init, out _keep_outcome);
    BigInteger _keep_finalValue = __default.pi(_keep_outcome);
  }
}

// Stand-in for CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat (Anti-Cheat asset): holds a plain float; arithmetic goes through float.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredFloat : System.IEquatable<ObscuredFloat>
	{
		/// <summary>
		/// The asset keeps this value encrypted and decrypts it on each read; here it is stored as
		/// is.
		/// </summary>
		readonly float value;

		ObscuredFloat(float value)
		{
			this.value = value;
		}

		public static implicit operator ObscuredFloat(float value) { return new ObscuredFloat(value); }
		public static implicit operator float(ObscuredFloat obscured) { return obscured.value; }

		public bool Equals(ObscuredFloat other) { return value.Equals(other.value); }
		public override bool Equals(object obj) { return obj is ObscuredFloat && Equals((ObscuredFloat)obj); }
		public override int GetHashCode() { return value.GetHashCode(); }
		public override string ToString() { return value.ToString(); }
		public string ToString(string format) { return value.ToString(format); }
	}
}

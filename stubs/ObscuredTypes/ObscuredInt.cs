// Stand-in for CodeStage.AntiCheat.ObscuredTypes.ObscuredInt (Anti-Cheat asset): holds a plain int; arithmetic goes through int.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt : System.IEquatable<ObscuredInt>
	{
		/// <summary>
		/// The asset keeps this value encrypted and decrypts it on each read; here it is kept as
		/// is.
		/// </summary>
		readonly int value;

		ObscuredInt(int value)
		{
			this.value = value;
		}

		public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
		public static implicit operator int(ObscuredInt obscured) { return obscured.value; }

		public bool Equals(ObscuredInt other) { return value == other.value; }
		public override bool Equals(object obj) { return obj is ObscuredInt && Equals((ObscuredInt)obj); }
		public override int GetHashCode() { return value.GetHashCode(); }
		public override string ToString() { return value.ToString(); }
		public string ToString(string format) { return value.ToString(format); }
	}
}

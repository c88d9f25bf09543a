/// <summary>
/// The save keys that the code names as constants; each is its own number, as FileData keeps it.
/// </summary>
public static class ID
{
	/// <summary>
	/// Each constant's text is its own number, so passing ID.id1001 to FileData is the same as
	/// passing "1001". Every one falls inside FileData's 1001..1168 range.
	/// </summary>
	public const string id1001 = "1001";
	public const string id1002 = "1002";
	public const string id1003 = "1003";
	public const string id1004 = "1004";
	public const string id1005 = "1005";
	public const string id1006 = "1006";
	public const string id1007 = "1007";
	public const string id1008 = "1008";
	public const string id1009 = "1009";
	public const string id1010 = "1010";
	public const string id1011 = "1011";
	public const string id1012 = "1012";
	public const string id1013 = "1013";
	public const string id1014 = "1014";
	public const string id1015 = "1015";
	public const string id1016 = "1016";
	public const string id1017 = "1017";
	public const string id1018 = "1018";
	public const string id1019 = "1019";
	public const string id1020 = "1020";
	public const string id1021 = "1021";
	public const string id1022 = "1022";
	public const string id1023 = "1023";
	public const string id1024 = "1024";
	public const string id1025 = "1025";
	public const string id1026 = "1026";
	public const string id1027 = "1027";
	public const string id1028 = "1028";
	public const string id1029 = "1029";
	public const string id1030 = "1030";
	/// <summary>
	/// The numbering jumps from 1030 to 1079. Keys between them, such as 1036..1068, are read as
	/// literal strings in AllPlayerValue.
	/// </summary>
	public const string id1079 = "1079";
	public const string id1080 = "1080";
	public const string id1081 = "1081";
	public const string id1082 = "1082";
	public const string id1083 = "1083";
	public const string id1084 = "1084";
	public const string id1085 = "1085";
	public const string id1086 = "1086";
	public const string id1087 = "1087";
	public const string id1088 = "1088";
	public const string id1089 = "1089";
	public const string id1090 = "1090";
	public const string id1091 = "1091";
	public const string id1092 = "1092";
	public const string id1093 = "1093";
	/// <summary>
	/// The fielded character: a new save sets it to 1, and AllPlayerValue adds 20 HP for each step
	/// above 1, up to 8.
	/// </summary>
	public const string id1104 = "1104";
	/// <summary>
	/// The fielded ship: a new save sets it to 1, and each step above 1, up to 9, adds 0.1 to
	/// forward speed.
	/// </summary>
	public const string id1105 = "1105";
}

namespace MPLAPI_test
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum BasicServiceEnum
    {
        [EnumMember(Value = @"A_175_UZL")]
        A_175_UZL = 0,

        [EnumMember(Value = @"A_177_MPC")]
        A_177_MPC = 1,

        [EnumMember(Value = @"A_176_NET")]
        A_176_NET = 2,

        [EnumMember(Value = @"A_176_NKP")]
        A_176_NKP = 3,

        [EnumMember(Value = @"A_122_ECS")]
        A_122_ECS = 4,

        [EnumMember(Value = @"A_121_CSG")]
        A_121_CSG = 5,

        [EnumMember(Value = @"A_13_EMS")]
        A_13_EMS = 6,

        [EnumMember(Value = @"A_123_EUP")]
        A_123_EUP = 7,

        [EnumMember(Value = @"A_123_HAR")]
        A_123_HAR = 8,

        [EnumMember(Value = @"A_123_HAI")]
        A_123_HAI = 9,

        [EnumMember(Value = @"A_125_HAR")]
        A_125_HAR = 10,

        [EnumMember(Value = @"A_125_HAI")]
        A_125_HAI = 11,
    }
}

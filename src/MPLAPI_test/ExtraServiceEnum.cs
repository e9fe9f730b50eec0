namespace MPLAPI_test
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("NJsonSchema", "10.2.1.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum ExtraServiceEnum
    {
        [EnumMember(Value = @"K_ENY")]
        K_ENY = 0,

        [EnumMember(Value = @"K_TER")]
        K_TER = 1,

        [EnumMember(Value = @"K_UVT")]
        K_UVT = 2,

        [EnumMember(Value = @"K_TOR")]
        K_TOR = 3,

        [EnumMember(Value = @"K_ORZ")]
        K_ORZ = 4,

        [EnumMember(Value = @"K_IDO")]
        K_IDO = 5,

        [EnumMember(Value = @"K_RLC")]
        K_RLC = 6,

        [EnumMember(Value = @"K_TEV")]
        K_TEV = 7,

        [EnumMember(Value = @"K_MSZ")]
        K_MSZ = 8,

        [EnumMember(Value = @"K_SKZ")]
        K_SKZ = 9,

        [EnumMember(Value = @"K_ALA")]
        K_ALA = 10,

        [EnumMember(Value = @"K_BER")]
        K_BER = 11,

        [EnumMember(Value = @"K_EKE")]
        K_EKE = 12,

        [EnumMember(Value = @"K_AAT")]
        K_AAT = 13,

        [EnumMember(Value = @"K_AAA")]
        K_AAA = 14,

        [EnumMember(Value = @"K_DOK")]
        K_DOK = 15,

        [EnumMember(Value = @"K_TEP")]
        K_TEP = 16,

        [EnumMember(Value = @"K_PSZ")]
        K_PSZ = 17,

        [EnumMember(Value = @"K_IDA")]
        K_IDA = 18,

        [EnumMember(Value = @"K_FNK")]
        K_FNK = 19,

        [EnumMember(Value = @"K_HUL")]
        K_HUL = 20,

        [EnumMember(Value = @"K_EXT")]
        K_EXT = 21,

        [EnumMember(Value = @"K_CSE")]
        K_CSE = 22,

        [EnumMember(Value = @"K_CSA")]
        K_CSA = 23,

        [EnumMember(Value = @"K_INV")]
        K_INV = 24,

        [EnumMember(Value = @"K_LEH")]
        K_LEH = 25,

        [EnumMember(Value = @"K_TET")]
        K_TET = 26,

        [EnumMember(Value = @"K_GLO")]
        K_GLO = 27,

        [EnumMember(Value = @"K_LEZ")]
        K_LEZ = 28,

        [EnumMember(Value = @"K_POT")]
        K_POT = 29,

        [EnumMember(Value = @"K_VNY")]
        K_VNY = 30,

        [EnumMember(Value = @"K_EFF")]
        K_EFF = 31,

        [EnumMember(Value = @"K_VIK")]
        K_VIK = 32,

        [EnumMember(Value = @"K_ZSK")]
        K_ZSK = 33,

        [EnumMember(Value = @"K_EFC")]
        K_EFC = 34,

        [EnumMember(Value = @"K_DU")]
        K_DU = 35,

        [EnumMember(Value = @"K_LX")]
        K_LX = 36,

        [EnumMember(Value = @"K_KRC")]
        K_KRC = 37,

        [EnumMember(Value = @"K_ESZ")]
        K_ESZ = 38,

        [EnumMember(Value = @"K_ETV")]
        K_ETV = 39,

        [EnumMember(Value = @"K_KRF")]
        K_KRF = 40,

        [EnumMember(Value = @"K_VAR")]
        K_VAR = 41,

        [EnumMember(Value = @"K_UTN")]
        K_UTN = 42,

        [EnumMember(Value = @"K_VER")]
        K_VER = 43,

        [EnumMember(Value = @"K_EPR")]
        K_EPR = 44,

        [EnumMember(Value = @"K_IDG")]
        K_IDG = 45,

        [EnumMember(Value = @"K_KNY")]
        K_KNY = 46,

        [EnumMember(Value = @"K_KOR")]
        K_KOR = 47,

        [EnumMember(Value = @"K_PRE")]
        K_PRE = 48,

        [EnumMember(Value = @"K_UTK")]
        K_UTK = 49,

        [EnumMember(Value = @"K_ANT")]
        K_ANT = 50,

        [EnumMember(Value = @"K_CIP")]
        K_CIP = 51,
    }
}

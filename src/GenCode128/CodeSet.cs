/*
 * Names the two code sets a caller can pick: CodeA and CodeB.
 */
namespace GenCode128
{
    public enum CodeSet
    {
        CodeA,
        CodeB
    }
}

/*
 * Stores one vertex: position, normal, up to 8 UV pairs, RGBA colour, material index and up to 8
 * bone influences. IsSame decides whether two vertices are equal. Position, the two counts,
 * material index, bone indices and bone weights must match exactly. Normals, colours and the UVs
 * in use only need to differ by less than a per-component tolerance. Only the first UvCount UV
 * pairs and WeightCount bone entries are compared.
 */
using System;

public class cIGVertex
{
    private const float NormalTolerance = 2e-05f;
    private const float UvTolerance = 2e-05f;
    /// <summary>
    /// The colour tolerance is far looser than the normal and UV tolerances: 0.0039 against 2e-05.
    /// </summary>
    private const float ColorTolerance = 0.0039f;

    public float[] Position = new float[3];
    public float[] Normal = new float[3];
    public int UvCount;
    /// <summary>
    /// The 16 floats hold 8 (u, v) pairs, with UV set k at indices 2k and 2k + 1.
    /// </summary>
    public float[] Uvs = new float[16];
    public float[] Color = new float[4];
    public int MaterialIndex;
    public int WeightCount;
    public int[] BoneIndices = new int[8];
    public float[] BoneWeights = new float[8];

    public bool IsSame(cIGVertex other)
    {
        if (Position[0] != other.Position[0] || Position[1] != other.Position[1] || Position[2] != other.Position[2])
        {
            return false;
        }
        // The counts are checked before the loops, so both vertices use the same UvCount and
        // WeightCount limits below.
        if (UvCount != other.UvCount || WeightCount != other.WeightCount || MaterialIndex != other.MaterialIndex)
        {
            return false;
        }
        for (int k = 0; k < 3; k++)
        {
            // For example, normal components 0.50000 and 0.50001 differ by 1e-05, which is under
            // 2e-05, so they still match.
            if (Math.Abs(other.Normal[k] - Normal[k]) >= NormalTolerance)
            {
                return false;
            }
        }
        for (int k = 0; k < 4; k++)
        {
            if (Math.Abs(other.Color[k] - Color[k]) >= ColorTolerance)
            {
                return false;
            }
        }
        // Runs to UvCount * 2 because each UV set takes two floats, so UvCount must stay at or
        // below 8 to stay inside the array.
        for (int k = 0; k < UvCount * 2; k++)
        {
            if (Math.Abs(other.Uvs[k] - Uvs[k]) >= UvTolerance)
            {
                return false;
            }
        }
        for (int k = 0; k < WeightCount; k++)
        {
            if (BoneWeights[k] != other.BoneWeights[k] || BoneIndices[k] != other.BoneIndices[k])
            {
                return false;
            }
        }
        return true;
    }
}

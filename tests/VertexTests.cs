/*
 * Tests vertex comparison. Positions, counts, material index and bone weights must match exactly.
 * Normals, colours and UVs may differ by less than a tolerance, and only the first UvCount UV
 * pairs and the first WeightCount bones are compared.
 */
using Xunit;

public class VertexTests
{
    private static cIGVertex Vertex()
    {
        cIGVertex v = new cIGVertex { UvCount = 2, WeightCount = 2, MaterialIndex = 1 };
        v.Position[0] = 1f;
        v.Normal[2] = 1f;
        // Uvs[3] belongs to the second pair and index 1 to the second bone, so both lie inside the
        // counts of 2.
        v.Uvs[3] = 0.5f;
        v.Color[3] = 1f;
        v.BoneIndices[1] = 4;
        v.BoneWeights[1] = 0.25f;
        return v;
    }

    [Fact]
    public void VerticesWithinTolerancesAreTheSame()
    {
        cIGVertex other = Vertex();
        // Differences of 1e-05 on a normal or UV and 0.003 on a colour still compare as the same
        // vertex.
        other.Normal[0] = 1e-05f;
        other.Color[0] = 0.003f;
        other.Uvs[0] = 1e-05f;
        Assert.True(Vertex().IsSame(Vertex()));
        Assert.True(Vertex().IsSame(other));
    }

    [Fact]
    public void ExactFieldsMustMatch()
    {
        cIGVertex position = Vertex();
        // Even a difference of 1e-07 in position or bone weight makes the vertices different.
        position.Position[2] = 1e-07f;
        cIGVertex counts = Vertex();
        counts.MaterialIndex = 2;
        cIGVertex weight = Vertex();
        weight.BoneWeights[0] = 1e-07f;
        Assert.False(Vertex().IsSame(position));
        Assert.False(Vertex().IsSame(counts));
        Assert.False(Vertex().IsSame(weight));
    }

    [Fact]
    public void DifferenceEqualToToleranceCountsAsDifferent()
    {
        cIGVertex normal = Vertex();
        // At 2e-05 on a normal or UV and 0.0039 on a colour, the vertices compare as different.
        normal.Normal[0] = 2e-05f;
        cIGVertex color = Vertex();
        color.Color[0] = 0.0039f;
        cIGVertex uv = Vertex();
        uv.Uvs[0] = 2e-05f;
        Assert.False(Vertex().IsSame(normal));
        Assert.False(Vertex().IsSame(color));
        Assert.False(Vertex().IsSame(uv));
    }

    [Fact]
    public void OnlyTheFirstUvCountPairsAndWeightCountBonesAreCompared()
    {
        cIGVertex a = Vertex();
        cIGVertex b = Vertex();
        // Uvs[4] is in the third pair and BoneWeights[2] is the third bone, both beyond the counts
        // of 2, so they are ignored. Raising both UvCounts to 3 brings Uvs[4] into the comparison.
        b.Uvs[4] = 0.75f;
        b.BoneWeights[2] = 0.5f;
        Assert.True(a.IsSame(b));
        a.UvCount = 3;
        b.UvCount = 3;
        Assert.False(a.IsSame(b));
    }
}

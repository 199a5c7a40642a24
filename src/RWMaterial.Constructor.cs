public partial class RWMaterial
{
    /// <summary>
    /// A material that is not being loaded gets its param blocks from its class descriptor.
    /// </summary>
    public RWMaterial(ClassDesc2 cd, int loading)
    {
        classDesc = cd;
        if (loading == 0)
        {
            Reset();
        }
    }
}

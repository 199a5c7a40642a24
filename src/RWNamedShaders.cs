/*
 * Holds named shader entries, each with a name, an id and a description, in a list that is read by
 * count and position. GetShaderAt throws for any index outside 0 to count minus 1.
 */
using System.Collections.Generic;

public class RWNamedShader
{
    public string Name;
    public int Id;
    public string Description;

    public void SetShaderDescription(string description)
    {
        Description = description;
    }

    public void SetShaderName(string name)
    {
        Name = name;
    }
}

public class RWNamedShaders
{
    private List<RWNamedShader> shaders = new List<RWNamedShader>();

    public int GetShaderCount()
    {
        return shaders.Count;
    }

    public RWNamedShader GetShaderAt(int index)
    {
        return shaders[index];
    }
}

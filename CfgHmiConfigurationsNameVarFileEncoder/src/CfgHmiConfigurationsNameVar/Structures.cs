namespace CfgHmiConfigurationsNameVar
{
    /// <summary>
    /// Byte offsets of the file's four items, named by the parameter ids of the file's content (the
    /// encoder looks each parameter up by its id): the names of configurations 0 to 3, 16
    /// characters each.
    /// </summary>
    public enum CfgHmiConfigurationsNameVarBytePosition
    {
        Conf0Name = 0,
        Conf1Name = 16,
        Conf2Name = 32,
        Conf3Name = 48,
    }

    public enum CfgHmiConfigurationsNameVarByteSize
    {
        Conf0Name = 16,
        Conf1Name = 16,
        Conf2Name = 16,
        Conf3Name = 16,
    }
}

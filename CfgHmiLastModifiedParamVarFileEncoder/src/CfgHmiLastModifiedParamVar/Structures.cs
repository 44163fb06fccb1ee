namespace CfgHmiLastModifiedParamVar
{
    /// <summary>
    /// Byte offsets of the file's two items, named by the parameter ids of the file's content (the
    /// encoder looks each parameter up by its id): the Modbus addresses of the last two parameters
    /// modified from the HMI.
    /// </summary>
    public enum CfgHmiLastModifiedParamVarBytePosition
    {
        LastModifiedParam1 = 0,
        LastModifiedParam2 = 2,
    }

    public enum CfgHmiLastModifiedParamVarByteSize
    {
        LastModifiedParam1 = 2,
        LastModifiedParam2 = 2,
    }
}

namespace MimeRa.PumpFunctions
{
    /// <summary>
    /// Which pump curve the curve points page edits: head against flow (HQ), power against flow
    /// (PQ), or both (PHQ: the dialog shows one HQ and one PQ page).
    /// </summary>
    internal enum CurveType
    {
        HQ,
        PQ,
        PHQ
    }
}

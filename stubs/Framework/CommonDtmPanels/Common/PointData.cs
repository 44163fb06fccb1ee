// Stand-in for the maker's DTM framework: one (X, Y) point of a chart's data model.
namespace CommonDtmPanels.Common
{
    public class PointData
    {
        public double X { get; set; }

        public double Y { get; set; }
    }
}

// Stand-in for the host program's house model library (not available here): a slab on grade.
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents
{
    public class Slab : Foundation
    {
        public SlabWall Wall { get; set; } = new SlabWall();

        /// <summary>A slab on grade has no foundation wall, so every area is 0.</summary>
        public override ExposedSurfaces UpdateSummary()
        {
            return new ExposedSurfaces();
        }
    }
}

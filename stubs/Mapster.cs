// Stand-in for Mapster (no version served here builds for net48): Adapt copies the readable
// properties of the source into the writable properties of the same name and type on a new target.
using System.Linq;

namespace Mapster
{
    public static class TypeAdapterExtensions
    {
        public static TDestination Adapt<TDestination>(this object source) where TDestination : new()
        {
            var destination = new TDestination();
            foreach (var to in typeof(TDestination).GetProperties().Where(p => p.CanWrite))
            {
                var from = source.GetType().GetProperty(to.Name);
                if (from != null && from.CanRead && to.PropertyType.IsAssignableFrom(from.PropertyType))
                    to.SetValue(destination, from.GetValue(source));
            }
            return destination;
        }
    }
}

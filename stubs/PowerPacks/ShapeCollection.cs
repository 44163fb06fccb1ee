// Stand-in for Visual Basic PowerPacks: the shapes of a ShapeContainer.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class ShapeCollection : IEnumerable<Shape>
    {
        private readonly List<Shape> shapes = new List<Shape>();
        private readonly ShapeContainer owner;

        internal ShapeCollection(ShapeContainer owner)
        {
            this.owner = owner;
        }

        public int Count { get { return shapes.Count; } }

        public Shape this[int index] { get { return shapes[index]; } }

        public void Add(Shape shape)
        {
            shapes.Add(shape);
            shape.Parent = owner;
            owner.Redraw();
        }

        public void AddRange(Shape[] items)
        {
            foreach (Shape shape in items)
            {
                Add(shape);
            }
        }

        public void Remove(Shape shape)
        {
            if (shapes.Remove(shape))
            {
                shape.Parent = null;
                owner.Redraw();
            }
        }

        public IEnumerator<Shape> GetEnumerator()
        {
            return shapes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return shapes.GetEnumerator();
        }
    }
}

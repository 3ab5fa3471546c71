using System.Collections.Generic;

namespace MineSwee___2
{
    // Offers a "sum" method for concatenating two Queue<T>s

    class QueueEx<T> : Queue<T>
    {
        // default constructor
        public QueueEx() : base() { }

        // construction from a collection
        public QueueEx(IEnumerable<T> collection)
            : base(collection)
        {
        }

        public static QueueEx<T> operator +(QueueEx<T> left, Queue<T> right)
        {
            // perform "sum" here
            QueueEx<T> result = new QueueEx<T>(left);
            foreach (T elem in right)
                result.Enqueue(elem);
            return result;
        }
    }
}

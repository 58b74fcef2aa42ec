// Stand-in for the GT groupware toolkit (no registry serves it): how a message is to be delivered.
// This stand-in sends everything over one TCP connection, which is reliable and ordered anyway.
namespace GT
{
    public enum Reliability { Unreliable, Reliable }

    public enum MessageAggregation { Immediate, Aggregatable }

    public enum Ordering { Unordered, Ordered }

    public class MessageDeliveryRequirements
    {
        public Reliability Reliability { get; private set; }
        public MessageAggregation Aggregation { get; private set; }
        public Ordering Ordering { get; private set; }

        public MessageDeliveryRequirements(Reliability reliability, MessageAggregation aggregation, Ordering ordering)
        {
            Reliability = reliability;
            Aggregation = aggregation;
            Ordering = ordering;
        }
    }
}

// Stand-in for Caliburn.Micro's IEventAggregator (no registry here serves Caliburn.Micro).
namespace Caliburn.Micro
{
    public interface IEventAggregator
    {
        void Subscribe(object subscriber);
        void Publish(object message);
    }
}

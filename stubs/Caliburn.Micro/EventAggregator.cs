// Stand-in for Caliburn.Micro's EventAggregator (no registry here serves Caliburn.Micro):
// delivers each published message to every subscriber that handles its type.
using System.Collections.Generic;
using System.Linq;

namespace Caliburn.Micro
{
    public class EventAggregator : IEventAggregator
    {
        private readonly List<object> subscribers = new List<object>();

        public void Subscribe(object subscriber)
        {
            subscribers.Add(subscriber);
        }

        public void Publish(object message)
        {
            foreach (var subscriber in subscribers.ToArray())
            {
                var handlers = subscriber.GetType().GetInterfaces().Where(i => i.IsGenericType &&
                    i.GetGenericTypeDefinition() == typeof(IHandle<>) && i.GetGenericArguments()[0].IsInstanceOfType(message));
                foreach (var handler in handlers)
                {
                    handler.GetMethod("Handle").Invoke(subscriber, new[] { message });
                }
            }
        }
    }
}

/*
 * Adapts an Autofac container to the Common Service Locator: the base class routes lookups to two
 * overrides that resolve single or named services and collections.
 */
using System;
using System.Collections.Generic;
using Autofac;
using CommonServiceLocator;

namespace TormeNix.Server.Services.ApplicationHost
{
    /// <summary>
    /// Points ServiceLocator, through which ExecutorLocator finds the executors, at the Autofac container.
    /// </summary>
    public class AutofacServiceLocator : ServiceLocatorImplBase
    {
        private readonly IComponentContext container;

        public AutofacServiceLocator(IComponentContext container)
        {
            this.container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            // A null key means an unnamed lookup; any other key must match a named registration,
            // or Autofac throws.
            return key == null ? container.Resolve(serviceType) : container.ResolveNamed(key, serviceType);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            // Autofac's implicit collection support returns every registration of serviceType, or
            // an empty sequence when there is none.
            return (IEnumerable<object>)container.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));
        }
    }
}

/*
 * Adapts the Unity container to CommonServiceLocator. ServiceLocatorImplBase calls these two
 * overrides, which pass the type and key straight to Resolve and ResolveAll.
 */
using System;
using System.Collections.Generic;
using CommonServiceLocator;
using Unity;

namespace FenveLia.TORRIZA
{
    /// <summary>
    /// The service locator over the Unity container (ModuleHelper and CreateNewRegionManagerBehavior
    /// use ServiceLocator.Current).
    /// </summary>
    internal sealed class UnityServiceLocator : ServiceLocatorImplBase
    {
        private readonly IUnityContainer _container;

        public UnityServiceLocator(IUnityContainer container)
        {
            _container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            // A null key resolves the unnamed registration; ServiceLocatorImplBase wraps any
            // exception thrown here in an ActivationException.
            return _container.Resolve(serviceType, key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return _container.ResolveAll(serviceType);
        }
    }
}

/*
 * Two-step builder contract: callers pass raw values to AddParameters, which marks the builder
 * active, then CreateObjects turns them into data objects and clears IsActive. Subclasses raise
 * ObjectCreated through OnObjectCreated, and ObjectCreatedEventArgs carries each created object to
 * subscribers.
 */
using System;
using System.Collections.Generic;

namespace Fensarex.Pdf.DataExchangeModels
{
    public abstract class ModelBuilder
    {
        public abstract void AddParameters(params object[] args);

        public abstract List<BasicDataObject> CreateObjects();

        protected void OnObjectCreated(BasicDataObject dataObject)
        {
            // With no subscribers the event is null, and the call is skipped.
            if (ObjectCreated != null)
                ObjectCreated(this, new ObjectCreatedEventArgs(dataObject));
        }

        public bool IsActive { get; protected set; }

        public event EventHandler<ObjectCreatedEventArgs> ObjectCreated;
    }

    public class ObjectCreatedEventArgs : EventArgs
    {
        public ObjectCreatedEventArgs(BasicDataObject dataObject)
        {
            DataObject = dataObject;
        }

        public BasicDataObject DataObject { get; private set; }
    }
}

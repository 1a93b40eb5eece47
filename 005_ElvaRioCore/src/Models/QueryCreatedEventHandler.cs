/*
 * Handler signature receiving a sender and a QueryCreatedEventArgs.
 */
using System;

namespace ElvaRio.Core.Models
{
    public delegate void QueryCreatedEventHandler(Object sender, QueryCreatedEventArgs e);
}

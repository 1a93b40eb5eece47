/*
 * Handler signature receiving a sender and a ClauseCreatedEventArgs.
 */
using System;

namespace ElvaRio.Core.Models
{
    public delegate void ClauseCreatedEventHandler(Object sender, ClauseCreatedEventArgs e);
}

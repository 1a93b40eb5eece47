using System;
using ElvaRio.Core.Models;

namespace ElvaRio.WinForms.Presenters
{
    /// <summary>A presenter starts a task (load, save, delete, open a child form); Cancel stops it.</summary>
    public class PresenterTaskStartedEventArgs : EventArgs
    {
        public PresenterTaskStartedEventArgs(QueryTypes queryType)
        {
            QueryType = queryType;
        }

        public QueryTypes QueryType { get; set; }
        public bool Cancel { get; set; }
    }

    public class PresenterTaskCompletedEventArgs : EventArgs
    {
        public PresenterTaskCompletedEventArgs(QueryTypes queryType)
        {
            QueryType = queryType;
        }

        public QueryTypes QueryType { get; set; }
    }

    public delegate void PresenterTaskStartedEventHandler(object sender, PresenterTaskStartedEventArgs e);
    public delegate void PresenterTaskCompletedEventHandler(object sender, PresenterTaskCompletedEventArgs e);
    public delegate void BeforeOpeningChildFormEventHandler(object sender, BeforeOpeningChildFormEventArg e);

    /// <summary>How a list refreshes after a child form edited a row.</summary>
    public enum AutoRefreshTypes
    {
        OnlyUpdatedRow,
        LoadData,
        LoadDataAsync
    }
}

/*
 * Declares typed reads and functional updates of settings, either by whole file or by key, plus an
 * observable subject of settings states.
 */
using System;
using System.Reactive.Subjects;

namespace Obratia.Stanza.AppSettings
{
    public interface IAppsettingsWriter
    {
        ISubject<object> SettingsStates { get; }

        T GetFile<T>(string file);


        T GetKey<T>(string key, T keyDefault);

        TR UpdateFile<T, TR>(string file, Func<T, TR> newValueFactory);

        TR UpdateKey<T, TR>(string key, Func<T, TR> newValueFactory, T keyDefault = default(T));
    }
}

// Replacement for UniRx: not the real package; it hands on to System.Reactive. Interval runs on
// the main thread as in Unity: on a scheduler that a dispatcher object in the scene advances by
// Time.deltaTime each frame, so an unloaded scene's timers go with it.
using System;
using System.Linq;
using System.Reactive.Concurrency;
using UnityEngine;

namespace UniRx
{
    public static class Observable
    {
        public static IObservable<long> Interval(TimeSpan period) =>
            System.Reactive.Linq.Observable.Interval(period, MainThreadDispatcher.Scheduler);

        public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate) =>
            System.Reactive.Linq.Observable.Where(source, predicate);

        public static IObservable<T> TakeWhile<T>(this IObservable<T> source, Func<T, bool> predicate) =>
            System.Reactive.Linq.Observable.TakeWhile(source, predicate);
    }

    public class MainThreadDispatcher : MonoBehaviour
    {
        readonly HistoricalScheduler _scheduler = new HistoricalScheduler();

        /// <summary>The scene's dispatcher, made when the scene has none.</summary>
        internal static HistoricalScheduler Scheduler =>
            (Engine.Objects.Select(o => o.GetComponent<MainThreadDispatcher>()).FirstOrDefault(d => d != null)
             ?? new GameObject("MainThreadDispatcher").AddComponent<MainThreadDispatcher>())._scheduler;

        void Update() => _scheduler.AdvanceBy(TimeSpan.FromSeconds(Time.deltaTime));
    }
}

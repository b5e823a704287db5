/*
 * Lets code on any thread schedule work onto Unity's main thread, either immediately or after a
 * delay, and hands work to the .NET thread pool. A single Loom component on a GameObject named
 * Loom is created lazily through Initialize or Current. Its Update drains the queues each frame.
 * Worker threads read the last main-thread Time.time through _lastTime, because Unity's Time API
 * is main-thread only.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

public class Loom : MonoBehaviour
{
    public struct DelayedQueueItem
    {
        public float time;
        public Action action;
    }

    private Queue<Action> AsyncActions = new Queue<Action>();
    private List<DelayedQueueItem> _currentDelayed = new List<DelayedQueueItem>();
    private Queue<Action> OneActionQueue = new Queue<Action>();

    private Queue<Action> _actions = new Queue<Action>();

    private List<DelayedQueueItem> _delayed = new List<DelayedQueueItem>();
    /// <summary>
    /// Caps the thread-pool work started from Update. With 1, a second async action waits until the
    /// first one's RunAction decrements numThreads.
    /// </summary>
    public static int maxThreads = 1;
    static int numThreads;

    // Main-thread id and the last engine time read there, for callers on other threads.
    private static int _mainThreadId;
    private static volatile float _lastTime;

    private static Loom _current;

    private int count;

    public static Loom Current
    {
        get
        {
            Initialize();
            return _current;
        }
    }

    public static void Clear()
    {
        if (_current != null)
        {
            _current._actions.Clear();
            _current._delayed.Clear();
        }
    }

    static bool initialized;

    public static void Initialize()
    {
        // Does nothing outside play mode, so Current stays null there. After OnDisable clears
        // _current, initialized stays true, and Current then returns null rather than creating a
        // new object.
        if (!initialized)
        {

            if (!Application.isPlaying)
                return;
            initialized = true;
            var g = new GameObject("Loom");
            _current = g.AddComponent<Loom>();

            ThreadPool.SetMaxThreads(20, 20);
            ThreadPool.SetMinThreads(10, 10);
        }


    }

    public static void QueueOnMainThread(Action action)
    {
        QueueOnMainThread(action, 0f);
    }
    public static void QueueOnMainThread(Action action, float time)
    {
        // A delay is stored as an absolute due time. Queued from a worker with _lastTime 10.0 and
        // time 2, the due time is 12.0, and the action runs in the first Update where Time.time is
        // at least 12.
        if (time != 0)
        {
            lock (Current._delayed)
            {
                float now = Thread.CurrentThread.ManagedThreadId == _mainThreadId ? Time.time : _lastTime;
                Current._delayed.Add(new DelayedQueueItem { time = now + time, action = action });
            }
        }
        else
        {
            lock (Current._actions)
            {
                Current._actions.Enqueue(action);
            }
        }
    }

    public static void QueueOnOneAction(Action ac)
    {
        Initialize();

        if (Current != null)
        {
            lock (Current.OneActionQueue)
            {
                Current.OneActionQueue.Enqueue(ac);
            }
        }
    }

    static void RunAction(object action)
    {
        // Exceptions from the action are swallowed, and the finally block always releases the
        // slot, so failing actions do not use up the cap.
        try
        {
            ((Action)action)();
        }
        catch
        {
        }
        finally
        {
            Interlocked.Decrement(ref numThreads);
        }

    }

    public static void RunAsync(Action a)
    {
        Initialize();

        Current.AsyncActions.Enqueue(a);
    }

    void Awake()
    {
        _current = this;
        initialized = true;
        _mainThreadId = Thread.CurrentThread.ManagedThreadId;
        _lastTime = Time.time;
    }

    void OnDisable()
    {
        if (_current == this)
        {

            _current = null;
        }
    }
    void Update()
    {
        _lastTime = Time.time;
        if (_actions.Count > 0)
        {
            lock (_actions)
            {
                // Only the count present at entry is run. An action that queues another one
                // re-enters the lock on this thread, and its new item waits for the next frame.
                count = _actions.Count;
                while (count-- > 0)
                {
                    _actions.Dequeue()();
                }
            }
        }
        if (_delayed.Count > 0)
        {
            lock (_delayed)
            {
                // Due items are copied out and removed under the lock, then run after the lock is
                // released.
                _currentDelayed.Clear();
                _currentDelayed.AddRange(_delayed.Where(d => (d.time <= Time.time)));
                foreach (var item in _currentDelayed)
                    _delayed.Remove(item);

            }
            foreach (var delayed in _currentDelayed)
            {
                delayed.action();
            }
        }


        // At most one async action starts per frame, and only while numThreads is below
        // maxThreads.
        if (AsyncActions.Count > 0)
        {
            if (numThreads < maxThreads)
            {
                Interlocked.Increment(ref numThreads);
                ThreadPool.QueueUserWorkItem(
                   new WaitCallback(RunAction), AsyncActions.Dequeue());
            }
        }

        // Runs exactly one queued action per frame, spreading the queued work over successive
        // frames.
        if (OneActionQueue.Count > 0)
        {
            Action one;
            lock (OneActionQueue)
            {
                one = OneActionQueue.Dequeue();
            }
            one();
        }

    }
}

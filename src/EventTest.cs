/*
 * Registers two listeners for each of two event types, then posts two events of each type. It
 * finally posts a derived ChildTestEvent under its base type TestEvent. A log line is written
 * before and after every Post, and listeners only log the event's index, so the log order shows
 * which listeners received each post and when.
 */
using UnityEngine;
using Jalrinor.Events;

public class EventTest : MonoBehaviour
{
	private class TestEvent : IEvent
	{
		public int index;

		public TestEvent (int index)
		{  
			this.index = index; 
		}
	}

	private class TestEvent2 : IEvent
	{
		public int index;

		public TestEvent2 (int index)
		{  
			this.index = index; 
		}
	}

	/// <summary>
	/// No listener is registered for this type itself; it is only posted with TestEvent as the type
	/// argument.
	/// </summary>
	private class ChildTestEvent : TestEvent
	{
		public ChildTestEvent (int index) : base(index)
		{
			
		}
	}

	void Start ()
	{
		EventManager eventManager = EventManager.GetInstance ();
		eventManager.Register<TestEvent> (TestListener);
		eventManager.Register<TestEvent> (TestListener2);
		eventManager.Register<TestEvent2> (TestListener3);
		eventManager.Register<TestEvent2> (TestListener4);

		// Each Post is bracketed by start and end lines, so listener output appears between them
		// if delivery happens during the Post call.
		Dev.Log.D ("eventManager.Post(new TestEvent(1)); start");
		eventManager.Post (new TestEvent (1));
		Dev.Log.D ("eventManager.Post(new TestEvent(1)); end");
		Dev.Log.D ("eventManager.Post(new TestEvent(2)); start");
		eventManager.Post (new TestEvent (2));
		Dev.Log.D ("eventManager.Post(new TestEvent(2)); end");
		Dev.Log.D ("eventManager.Post(new TestEvent2(1)); start");
		eventManager.Post (new TestEvent2 (1));
		Dev.Log.D ("eventManager.Post(new TestEvent2(1)); end");
		Dev.Log.D ("eventManager.Post(new TestEvent2(2)); start");
		eventManager.Post (new TestEvent2 (2));
		Dev.Log.D ("eventManager.Post(new TestEvent2(2)); end");

		Dev.Log.D ("eventManager.Post<TestEvent>(new ChildTestEvent(30)); start");
		// The explicit type argument posts the derived instance as TestEvent, instead of letting
		// the type be inferred as ChildTestEvent.
		eventManager.Post<TestEvent> (new ChildTestEvent (30));
		Dev.Log.D ("eventManager.Post<TestEvent>(new ChildTestEvent(30)); end");
	}

	void Update ()
	{
		
	}

	void TestListener (TestEvent theEvent)
	{ 
		Dev.Log.D ("Test Listener:" + theEvent.index);
	}

	void TestListener2 (TestEvent theEvent)
	{
		Dev.Log.D ("Test Listener2:" + theEvent.index);
	}

	void TestListener3 (TestEvent2 theEvent)
	{
		Dev.Log.D ("Test Listener3:" + theEvent.index);
	}

	void TestListener4 (TestEvent2 theEvent)
	{
		Dev.Log.D ("Test Listener4:" + theEvent.index);
	}

}

/*
 * Covers the framework pieces under the game: the Commander queue, event posting in the EventTest
 * scene, work handed to YxThreadHandler and Handler, SceneManager's async load with prefabs, and
 * DontDestroy singletons. Step logs its name when executed and keeps its completion in end, so the
 * test decides when each queued command finishes and can watch the next one start. PrefabParam
 * asks for one prefab, so the load can be seen placing it under Environment. Most facts register
 * levels with the Engine and advance time through Host.Run or Engine.Step to make queued work
 * happen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Xunit;


public class FrameworkTests
{
	private class Step : AbsCommand
	{
		public List<string> log;
		public string name;
		public bool endAtOnce;
		public Action end;

		/// <summary>
		/// OnExecuteEnd is what tells the commander this command is over; the closure keeps
		/// commander and obj so the test can call it later.
		/// </summary>
		public override void Execute(Commander commander, object obj)
		{
			log.Add(name);
			end = () => OnExecuteEnd(commander, obj);
			if (endAtOnce) end();
		}
	}

	private class PrefabParam : BoxingSceneParam, LoadPrefab
	{
		public PrefabInfo[] GetPrefabsToLoad()
		{
			return new[] { new PrefabInfo { name = "flame", path = "Prefabs/Scene/flame01", parentName = "Environment" } };
		}
	}

	[Fact]
	public void CommandQueueRunsEachCommandWhenTheOneBeforeEnds()
	{
		World.Fresh("EventTest");
		var log = new List<string>();
		var a = new Step { log = log, name = "a" };
		var b = new Step { log = log, name = "b", endAtOnce = true };
		var c = new Step { log = log, name = "c" };
		Commander.GetInstance().ExecuteCommandQueue(new AbsCommand[] { a, b, c });
		// Only a has run, because the queue waits for it to end.
		Assert.Equal(new[] { "a" }, log);
		a.end();
		// Ending a starts b, which ends inside Execute and so starts c within the same call.
		Assert.Equal(new[] { "a", "b", "c" }, log);
		// The last one ending, or a single command ending, starts nothing more.
		c.end();
		Commander.GetInstance().Execute(new Step { log = log, name = "d", endAtOnce = true });
		Assert.Equal(new[] { "a", "b", "c", "d" }, log);
	}

	[Fact]
	public void EventTestSceneCallsTheListenersOfThePostedTypeInRegistrationOrder()
	{
		World.Fresh("EventTest");
		var lines = new List<string>();
		// Locked because log lines may arrive from other threads; unregistered in the finally so
		// later facts stop adding to this list.
		Application.RegisterLogCallback((text, stack, type) => { lock (lines) lines.Add(text); });
		try {
			Host.Load("EventTest");
		} finally {
			Application.RegisterLogCallback(null);
		}
		Func<string, string[]> during = post => {
			// Returns the lines logged between a post's start and end markers, that is, what its
			// listeners wrote.
			int start = lines.IndexOf("eventManager." + post + "; start"), end = lines.IndexOf("eventManager." + post + "; end");
			return lines.Skip(start + 1).Take(end - start - 1).ToArray();
		};
		Assert.Equal(new[] { "Test Listener:1", "Test Listener2:1" }, during("Post(new TestEvent(1))"));
		Assert.Equal(new[] { "Test Listener:2", "Test Listener2:2" }, during("Post(new TestEvent(2))"));
		Assert.Equal(new[] { "Test Listener3:1", "Test Listener4:1" }, during("Post(new TestEvent2(1))"));
		// A ChildTestEvent posted as TestEvent reaches the listeners of TestEvent.
		Assert.Equal(new[] { "Test Listener:30", "Test Listener2:30" }, during("Post<TestEvent>(new ChildTestEvent(30))"));
	}

	[Fact]
	public void ThreadWorkRunsOffTheMainThreadAndComesBackOnItOrIsDroppedWithItsLevel()
	{
		World.Fresh("EventTest");
		Engine.RegisterLevel("Empty", () => {});
		int main = Thread.CurrentThread.ManagedThreadId, worker = 0, back = 0;
		YxThreadHandler.GetInstance().Run(() => Thread.CurrentThread.ManagedThreadId, id => {
			worker = id;
			back = Thread.CurrentThread.ManagedThreadId;
		});
		// The result is not delivered until the engine steps, and then on the main thread.
		Assert.Equal(0, back);
		Engine.Step();
		Assert.NotEqual(main, worker);
		Assert.Equal(main, back);

		// Callbacks still owed when the level goes are dropped; the next call makes new handlers.
		var late = new List<string>();
		YxThreadHandler.GetInstance().Run(() => "thread", late.Add);
		Handler.GetInstance().HandleDelay(m => late.Add("delay"), 0.1f);
		// Both callbacks are still pending when the level changes, so neither ever runs.
		Application.LoadLevel("Empty");
		Host.Run(0.5f);
		Assert.Empty(late);
		// After the change the next calls make new handlers, and both callbacks run.
		YxThreadHandler.GetInstance().Run(() => "thread", late.Add);
		Handler.GetInstance().HandleDelay(m => late.Add("delay"), 0.1f);
		Host.Run(0.5f);
		Assert.Equal(new[] { "thread", "delay" }, late);
	}

	[Fact]
	public void LoadLevelAsyncGoesThroughTheLoadingLevelKeepsTheParamsAndPutsInTheirPrefabs()
	{
		World.Fresh("EventTest");
		var built = new List<string>();
		Engine.RegisterLevel("Loading", () => built.Add("Loading"));
		Engine.RegisterLevel("Target", () => {
			built.Add("Target");
			Host.Make("Environment", null);
		});
		var param = new PrefabParam();
		// Params stored before the load are still the ones returned for Target afterwards.
		SceneManager.GetInstance().SetSceneParams("Target", param);
		// The commander passed in goes with the first load.
		SceneManager.GetInstance().LoadLevelAsync("Loading", "Target", Commander.GetInstance());
		Host.Run(0.5f);
		Assert.Equal(new[] { "Loading", "Target" }, built);
		Assert.Equal("Target", Application.loadedLevelName);
		// The prefab lands under Environment, named by its PrefabInfo name.
		Assert.NotNull(GameObject.Find("Environment").transform.Find("flame"));
		Assert.Same(param, BoxingSceneParam.Get("Target"));
		SceneParam got = null;
		BoxingSceneParam.Get("Target", p => got = p);
		Host.Run(0.1f);
		Assert.Same(param, got);
	}

	[Fact]
	public void OneOfEachDontDestroySingletonSurvivesSecondCopiesAndRestart()
	{
		World.Fresh("DontDestroyTest");
		// A level that carries its own copies, as a reloaded scene would.
		Engine.RegisterLevel("Copies", () => {
			Host.Make<SingletonTest>("SingletonTest", null);
			Host.Make<SingletonTest2>("SingletonTest2", null);
		});
		Host.Load("DontDestroyTest");
		var first = DontDestroy<SingletonTest>.GetInstance();
		var second = DontDestroy<SingletonTest2>.GetInstance();
		Action kept = () => {
			Assert.Same(first, Assert.Single(Resources.FindObjectsOfTypeAll(typeof(SingletonTest))));
			Assert.Same(second, Assert.Single(Resources.FindObjectsOfTypeAll(typeof(SingletonTest2))));
		};
		Host.Load("Copies");
		kept();
		// Restart reloads DontDestroyTest, and still only the first copies remain.
		GUI.Press("Restart");
		Host.Run(0.5f);
		Assert.Equal("DontDestroyTest", Application.loadedLevelName);
		kept();
	}
}

// The start: plays the menu, the level select and two levels on the stand-in engine, as Unity would
// load them, and prints what the scripts do.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;

void Say(string line) => Console.WriteLine(line);
// Prints one mark per lock of the level select: x for a lock object still active, - for one the
// script has set inactive.
void Locks(LevelsScript select) => Say("locks: " + string.Join(" ", select.levels.Select(l => l.activeSelf ? "x" : "-")) + " (- is open)");

Say("== " + Application.loadedLevelName);
var menu = Scenes.Menu();
Engine.Frame();
menu.Play();
Say("Play loads " + Application.loadedLevelName + "; the car selection opens the level select");

// From here on IsReady answers true, so Unity Ads counts as ready on this entry to the level
// select.
Advertisement.ready = true;
var select = Scenes.LevelSelect();
Engine.Frame();
Locks(select);
select.level1();
Say("level1 loads " + Application.loadedLevelName);

var level1 = new Level1();
// Time.deltaTime is 1/32 s at timeScale 1, so these 32 frames take one second off the 120 s
// countdown.
Engine.Frames(32);
Say("countdown " + level1.timer.timetext.text);
// Enter, one Stay with a frame, then Exit: driving through the stop without waiting, so the slider
// is printed after the car leaves.
Engine.Touch("OnTriggerEnter", level1.car, level1.pick.gameObject);
Engine.Touch("OnTriggerStay", level1.car, level1.pick.gameObject);
Engine.Frame();
Engine.Touch("OnTriggerExit", level1.car, level1.pick.gameObject);
Say("drove through the pick-up stop: slider back at " + level1.pick.slider.value);
// Park keeps sending OnTriggerStay and running frames until the slider's value falls below 1.
level1.Park(level1.pick.gameObject, level1.pick.slider);
Say("parked at the pick-up stop: car script on " + level1.pick.carScript.enabled + ", camera on " + level1.mainCamera.GetComponent<RCCCarCamera>().enabled);
level1.Board();
Engine.Frame();
Say("passengers counted: " + level1.pick.aPassengerSat + ", sitting on " + string.Join(", ", level1.pick.passengers.Select(p => p.transform.parent.gameObject.name)));
// With the frame before, 66 frames after boarding: the tests expect the car held for 64, let go on
// the 65th, and the arrow's Update facing the drop-off on the 66th.
Engine.Frames(65);
Say("2 s later: car script on " + level1.pick.carScript.enabled + "; arrow turned to the drop-off: " + level1.arrow.transform.rotation.Equals(Quaternion.LookRotation(level1.drop.transform.position - level1.arrow.transform.position)));
// Paused for 32 frames, one second, the countdown text should read as it did before.
level1.states.ispause(true);
Engine.Frames(32);
Say("paused: pause panel shown " + level1.states.pause.activeSelf + ", countdown " + level1.timer.timetext.text);
level1.states.ispause(false);
Engine.Frames(32);
Say("resumed: countdown " + level1.timer.timetext.text);
level1.Park(level1.drop.gameObject, level1.drop.slider);
Say("parked at the drop-off: off the rickshaw " + string.Join(", ", Engine.objects.Where(o => o.name.EndsWith("(Clone)")).Select(o => o.name + " at " + o.transform.position)));
// winTime is 2 s, which is 64 frames; the tests expect the complete panel 29 frames after that.
Engine.Frames(64 + 29);
Say("complete panel shown " + level1.states.complete.activeSelf + "; opl " + PlayerPrefs.GetInt("opl"));

// Loading the level select removes every Level1 object; with opl now 1, the first two locks should
// show as open.
select = Scenes.LevelSelect();
Engine.Frame();
Locks(select);
select.level2();
Say("level2 loads " + Application.loadedLevelName);

var level2 = new Level2();
Engine.Frame();
// The car enters both parts of the first staged stop; the tests expect the button to fill in 10
// frames.
level2.Stop(level2.trig, level2.trig2);
Engine.Frames(10);
Say("first stop: point2 shown " + level2.rickshaw.point2.activeSelf + ", passenger walking " + level2.rickshaw.walk.canIWalk);
Engine.Frames(10);
// The passenger walks for 10 frames, then touches the car and takes its seat.
Engine.Touch("OnTriggerEnter", level2.car, level2.rickshaw.walk.gameObject);
Engine.Frame();
Say("passenger sitting on " + level2.rickshaw.walk.transform.parent.gameObject.name);
// A collision with the object tagged Destroy; the tests expect it to add one to trigger.damges.
level2.car.SendMessage("OnCollisionEnter", new Collision(level2.obstacle.GetComponent<Collider>()));
Say("damage " + trigger.damges);
// At the second staged stop, 10 frames fill the button and 29 more show the complete panel.
level2.Stop(level2.c, level2.cs);
Engine.Frames(10 + 29);
Say("complete panel shown " + level2.states.complete.activeSelf + "; opl " + PlayerPrefs.GetInt("opl"));

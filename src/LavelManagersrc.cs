/*
 * Spawns lemmings from the lemingobj prefab and keeps the static counters and enemies list that
 * the other scripts share. Start places ten at once. After that, Update adds one more after a
 * random number of frames, locking enemiesLocker around the add just as badplayer does while it
 * iterates. Death's trigger moves one count from _lemmingsNumber to _deadLemmingsNumber, and
 * guicode displays both.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
class LavelManagersrc : MonoBehaviour {
	public static int _lemmingsNumber = 0;
	public static int _deadLemmingsNumber = 0;
	public static System.Random _randomNumber = new System.Random();
	public static List<Lemming> enemies = new List<Lemming>() ;
	public static object enemiesLocker = new object ();
	int _maxLemmingsNumber = 100;
	int _deathLocationX = 10;
	int _deathLocationY = 10;
	int _timeTillNextLemingsAppear;
	int _timer;
	int _level;
	int _lastLemmingsID;
	float _nextlemming;
	
	
	float _framespassed;
	
	public Lemming lemingobj;
	Dictionary<int, Lemming> _lemmings = new Dictionary<int, Lemming> ();
	public void Susicde() {
		foreach (Lemming lemmingobj in _lemmings.Values) {
			
		}
	}
	
	public void Idle() {
		
	}
	public void Win() {
		
	}
	public void Lose() {
		
	}
	// Use this for initialization
	void Start () {
		for (int lemingnumber =0 ;lemingnumber<10;lemingnumber++){
			// Next excludes its upper bound, so x is -18..17 and z is -25..17.
			enemies.Add (Instantiate(lemingobj,new Vector3(_randomNumber.Next(-18,18),0,_randomNumber.Next(-25,18)),Quaternion.identity) as Lemming);
		}
		_lemmingsNumber = 10;
		// The first extra spawn waits 50..149 frames.
		_nextlemming = _randomNumber.Next(50,150);
	}
	
	// Update is called once per frame
	void Update () {
		_framespassed ++;
		// If _nextlemming is 120, the 120th Update call spawns a lemming and resets the count.
		if (_framespassed == _nextlemming) {
			lock(enemiesLocker)
			{
				enemies.Add(Instantiate(lemingobj,new Vector3(_randomNumber.Next(-20,20),0,_randomNumber.Next(-20,20)),Quaternion.identity) as Lemming);
			}
			// Later spawns wait 100..199 frames.
			_nextlemming = _randomNumber.Next(100,200);
			_framespassed =0;
			_lemmingsNumber ++ ;
		}
	}
}

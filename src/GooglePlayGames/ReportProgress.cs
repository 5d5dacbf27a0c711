/*
 * A delegate type that takes an id, a progress value and a success callback.
 */
using System;
using GooglePlayGames;
using UnityEngine;


namespace GooglePlayGames
{
   internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}

/*
 * Records a trail of positions from the sibling PositionComponent and exposes it for drawing as a
 * line and as a thinned set of points. Assigning the view model runs Setup, which subscribes to
 * position changes and registers handlers keyed by property name. PropertyChange later looks up a
 * handler and feeds it the matching value from PropertiesComponent. Each new position goes through
 * AddEntry, which trims the history, optionally keeps a distance-filtered copy, raises the
 * generation counter and signals a change on History.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.ComponentModel.Components;
using Lormemex.Cogs.Math;
using log4net;

namespace Lormemex.Cogs.Visor.ViewModel.Components;

public class PositionHistoryComponent : ViewModelComponent
{
    private static readonly ILog log = LogManager.GetLogger(typeof(PositionHistoryComponent));

    private Queue<DisplayPosition> history = new(1024);
    private Queue<DisplayPosition> filteredPoints = new(1024);

    private int historyGeneration;

    private bool enabled = true;
    private int  limit   = 1000;

    private bool automaticUpdate = true;

    private float    displayWidth = 0.5f;
    private int      displayLimit = 1000;
    private DisplayPosition lastPosition;
    private bool     filterHistory   = true;
    private float    filterDistance  = 10.0f;
    private int pointLimit = 10;
    private float pointSize = 0.5f;
    private Vector4  displayColor = new Vector4(0.4f, 0.4f, 0.4f, 0.6f);
    private Dictionary<string, Action<string>> actions = new();

    public PositionHistoryComponent()
    {
        EnableMessages = true;
    }

    public override IViewModel ViewModel
    {
        get => base.ViewModel;
        set
        {
            base.ViewModel = value;
            Setup();
        }
    }


    public IEnumerable<DisplayPosition> History
    {
        get => history;
        set
        {
            // Replacing the history discards both queues and the filter reference point, then
            // replays each supplied position through AddEntry. This way limit and the filter apply
            // exactly as they do for live updates, and the generation rises once per item.
            history = new Queue<DisplayPosition>(1024);
            filteredPoints = new Queue<DisplayPosition>(1024);
            lastPosition = default;
            foreach (DisplayPosition p in value)
            {
                AddEntry(p);
            }
        }
    }

    /// <summary>
    /// Yields at most displayLimit of the newest entries: with 1000 stored and displayLimit 300,
    /// Skip(700) returns the last 300. Max keeps the skip at zero when fewer entries are stored. A
    /// disabled history yields nothing.
    /// </summary>
    public IEnumerable<Vector3d> DisplayHistory =>
        enabled ? history.Skip(System.Math.Max(0, history.Count - displayLimit)).Select(p => p.ToVector3d()) : Enumerable.Empty<Vector3d>();

    public int HistoryGeneration => historyGeneration;

    public IEnumerable<Vector3d> DisplayHistoryPoints => enabled
        ? (filterHistory ? filteredPoints
                           : history)
            .Skip(System.Math.Max(0, (filterHistory ? filteredPoints : history).Count - displayLimit))
            .Select(p => p.ToVector3d())
        : Enumerable.Empty<Vector3d>();

    public float DisplayWidth => displayWidth;
    public float DisplayLimit => displayLimit;
    public float PointSize => pointSize;
    public Vector4 DisplayColor => displayColor;
    
    private void AddEntry(DisplayPosition position)
    {
        history.Enqueue(position);
        if (history.Count > limit)
        {
            history.Dequeue();
        }

        if (filterHistory)
        {
            // A position joins the filtered set only if it lies at least filterDistance from the
            // last accepted point, not from the previous position. With a distance of 10, a move
            // of 7 is skipped, and a later point 12 away from the accepted one is kept.
            if (Utils.Offset(lastPosition, position).Length >= filterDistance)
            {
                filteredPoints.Enqueue(position);
                lastPosition = position;
            }

            while (filteredPoints.Count > pointLimit)
            {
                filteredPoints.Dequeue();
            }
        }
        else if(filteredPoints.Any())
        {
            filteredPoints.Clear();
        }

        ++historyGeneration;
        OnPropertyChanged(nameof(History));
    }


    private void Setup()
    {
        PositionComponent positionComponent = GetComponent<PositionComponent>();
        positionComponent.PropertyChanged += (_, _) =>
        {
            if (automaticUpdate)
            {
                if (positionComponent.Position.IsValid)
                {
                    AddEntry(positionComponent.Position.Value);
                }
            }
        };

        NumberFormatInfo numberFormat = CultureInfo.InvariantCulture.NumberFormat;

        // Boolean settings become true only for the exact lowercase string "true", and anything
        // else, including "True", turns them off. Integer values parse with the current culture
        // and throw on malformed text.
        actions.Add("ShowPositionHistory", s => enabled = s == "true");
        actions.Add("PositionHistoryLimit", s => limit = int.Parse(s));
        actions.Add("PositionHistoryAutomaticUpdate", s => automaticUpdate = s == "true");
        actions.Add("PositionHistoryDisplayWidth", s => displayWidth = float.Parse(s, numberFormat));
        actions.Add("PositionHistoryDisplayLimit", s => displayLimit = int.Parse(s));
        actions.Add("PositionHistoryFilterPoints", s => filterHistory = s == "true");
        actions.Add("PositionHistoryPointSize", s => pointSize = float.Parse(s, numberFormat));
        actions.Add("PositionHistoryPointDisplayLimit", s => pointLimit = int.Parse(s));
        actions.Add("PositionHistoryPointFilterDistance", s => filterDistance = float.Parse(s, numberFormat));
        actions.Add("PositionHistoryColor", s => displayColor = ParseColor(s, numberFormat));
    }

    private Vector4 ParseColor(string s, NumberFormatInfo numberFormat)
    {
        try
        {
            // Splits on spaces, commas and brackets, so "[0.4, 0.4, 0.4, 0.6]" and "0.4 0.4 0.4
            // 0.6" both give four parts; any extra parts are ignored.
            var parts = s.Split(new[] { ' ', ',', '[', ']' }, StringSplitOptions.RemoveEmptyEntries);

            return new Vector4(float.Parse(parts[0], numberFormat), float.Parse(parts[1], numberFormat), float.Parse(parts[2], numberFormat), float.Parse(parts[3], numberFormat));
        }
        catch (Exception)
        {
            log.Error($"Failed to parse PositionHistoryColor as 4 floats: {s}");
            return new Vector4(1f, 1f, 1f, 0.8f);
        }
    }
    
    /// <summary>
    /// Keys with no registered action are ignored. For a known key, the value is read from the
    /// sibling PropertiesComponent, whose read-only dictionary throws KeyNotFoundException if the
    /// key is absent. A History change is then raised so displays re-read the updated settings.
    /// </summary>
    public void PropertyChange(string key)
    {
        if (actions.TryGetValue(key, out var action))
        {
            var propComponent = GetComponent<PropertiesComponent>();
            action.Invoke(propComponent.Properties[key]);
            OnPropertyChanged(nameof(History));
        }
    }
}

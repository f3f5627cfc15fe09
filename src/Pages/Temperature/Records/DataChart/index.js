{
    // The chosen day, from its first to its last second.
    const form = document.getElementById('Filter'), day = document.getElementById('TemperatureRecordFilter_RecordTime');
    const range = () => ({ clientId: form.clientId.value, startDate: day.value + 'T00:00:00', endDate: day.value + 'T23:59:59' });
    const draw = async () =>
        drawChart(document.getElementById('Chart'), await getItems('/api/temperature/records', { ...range(), nodeId: form.nodeId.value }));
    form.onchange = draw;
    document.getElementById('OpenList').onclick = () => openModal('/Temperature/Records/DataChart/ListModal?' + new URLSearchParams(range()));
    draw();
}

{
    // Each card's chart of its client's records of today.
    const today = new Date().toLocaleDateString('sv');
    document.querySelectorAll('[data-clientid]').forEach(async card => drawChart(card.querySelector('.my-chart'),
        await getItems('/api/temperature/records', { clientId: card.dataset.clientid, startDate: today + 'T00:00:00', endDate: today + 'T23:59:59' })));
}

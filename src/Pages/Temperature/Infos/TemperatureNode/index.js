{
    // A blank client shows every node.
    const filter = document.getElementById('TemperatureNodeFilter_ClientId');
    filter.onchange = listPage('/Temperature/Infos/TemperatureNode', async () => {
        const [clients, nodes] = await Promise.all([getItems('/api/temperature/clients'), getItems('/api/temperature/nodes')]);
        return nodes.filter(n => !filter.value || n.clientId == filter.value)
            .map(n => [n, n.name, clients.find(c => c.id == n.clientId)?.name ?? '']);
    });
}
